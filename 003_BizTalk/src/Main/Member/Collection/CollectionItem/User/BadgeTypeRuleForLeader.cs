/*
 * Badge rule fixed when it is built. Every row it is asked about gets the Leader badge if it was
 * built with true, and none otherwise, whoever the user is.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.ChatMember;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using GalaSoft.MvvmLight;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class BadgeTypeRuleForLeader : IUserRxRule<UserBadgeType>
    {
        #region Fields

        private readonly bool _isLeader;

        #endregion

        #region Constructor

        public BadgeTypeRuleForLeader(bool isLeader)
        {
            _isLeader = isLeader;
        }

        #endregion

        #region Methods

        public IObservable<UserBadgeType> GetValueAsObservable(IRxUserModel user)
        {
            // The user is not looked at; one value is emitted and the stream completes.
            return Observable.Return(_isLeader ? UserBadgeType.Leader : UserBadgeType.None);
        }

        #endregion
    }
}
