/*
 * Works out a row's badge on each call by comparing the user's id with a host id fixed at
 * construction and with the context's user id. The stream holds that single value and does not
 * follow later changes.
 */
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class BadgeTypeRuleTaskUser : IUserRxRule<UserBadgeType>
    {
        private readonly IUserContext _userContext;
        private readonly long _hostId;

        public BadgeTypeRuleTaskUser(IUserContext userContext, long hostId)
        {
            _userContext = userContext;
            _hostId = hostId;
        }

        /// <summary>
        /// The task's host is its author; the signed-in user, when not the host, is Me.
        /// </summary>
        public IObservable<UserBadgeType> GetValueAsObservable(IRxUserModel user)
        {
            // The host check comes first, so a signed-in user who is also the host gets Author:
            // with host 7 and signed-in user 7, user 7 is Author, not Me, and user 8 is None.
            var badgeType = user.Id == _hostId ? UserBadgeType.Author
                : user.Id == _userContext.UserId ? UserBadgeType.Me : UserBadgeType.None;
            return Observable.Return(badgeType);
        }
    }
}
