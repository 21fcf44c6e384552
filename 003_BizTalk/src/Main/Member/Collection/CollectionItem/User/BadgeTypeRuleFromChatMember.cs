/*
 * Badge rule that gives the Host badge to the row whose user id matches the given host id stream.
 */
using System;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.ChatMember;
using BizTalk.Core.Model.EnumType;
using EpBase.Extensions.Rx;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class BadgeTypeRuleFromChatMember : IUserRxRule<UserBadgeType>
    {
        #region Fields

        private readonly IObservable<long> _rxHostId;

        #endregion

        #region Constructor

        public BadgeTypeRuleFromChatMember(IObservable<long> rxHostId)
        {
            _rxHostId = rxHostId;
        }

        #endregion

        #region Methods

        public IObservable<UserBadgeType> GetValueAsObservable(IRxUserModel user)
        {
            // Follows the stream. When the host changes from 7 to 9, row 7 turns to None and row 9
            // to Host.
            return _rxHostId.Select(hostId => hostId == user.Id ? UserBadgeType.Host : UserBadgeType.None);
        }

        #endregion
    }
}
