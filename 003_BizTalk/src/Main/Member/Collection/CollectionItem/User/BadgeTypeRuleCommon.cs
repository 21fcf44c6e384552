/*
 * Badge rule that marks the signed-in user's own row with the Me badge and gives every other row
 * none.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class BadgeTypeRuleCommon : IUserRxRule<UserBadgeType>
    {
        #region Fields

        private readonly IUserContext _userContext;

        #endregion

        #region Constructor

        public BadgeTypeRuleCommon(IUserContext userContext)
        {
            _userContext = userContext;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The signed-in user's own row gets the Me badge.
        /// </summary>
        public IObservable<UserBadgeType> GetValueAsObservable(IRxUserModel user)
        {
            // Emits one value and completes; the ids are compared once, when the rule is asked.
            return Observable.Return(user.Id == _userContext.UserId ? UserBadgeType.Me : UserBadgeType.None);
        }

        #endregion
    }
}
