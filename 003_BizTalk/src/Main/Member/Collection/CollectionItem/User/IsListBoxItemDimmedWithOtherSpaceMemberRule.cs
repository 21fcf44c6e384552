/*
 * Dim rule for lists of members of other workspaces. On top of the status rule, it can also dim
 * members of the signed-in user's own workspace.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class IsListBoxItemDimmedWithOtherSpaceMemberRule : IUserVmRxRule<bool>
    {
        #region Fields       

        private readonly bool _needDimmedForGridOrExternalMember = false;
        private readonly IUserContext _userContext;
        private readonly IsListBoxItemDimmedWithUserStatusRule _superRule;

        #endregion

        #region Constructor

        public IsListBoxItemDimmedWithOtherSpaceMemberRule(IUserContext userContext, bool needDimmedForGridOrExternalMember)
        {
            _userContext = userContext;
            _needDimmedForGridOrExternalMember = needDimmedForGridOrExternalMember;
            // Built here, so the status part always applies.
            _superRule = new IsListBoxItemDimmedWithUserStatusRule(userContext);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dimmed by the status rule, and, when asked, members of the signed-in user's workspace.
        /// </summary>
        public IObservable<bool> Define(IUserVM userVM, IRxUserModel user)
        {
            // CombineLatest waits until both streams have a value, then recomputes on each change.
            // A withdrawn user is dimmed wherever they are. With the flag set, a member of the
            // signed-in workspace is dimmed too.
            return Observable.CombineLatest(_superRule.Define(userVM, user), user.RxSpaceId,
                (isDimmed, spaceId) => isDimmed || (_needDimmedForGridOrExternalMember && spaceId == _userContext.SpaceId));
        }

        #endregion
    }
}
