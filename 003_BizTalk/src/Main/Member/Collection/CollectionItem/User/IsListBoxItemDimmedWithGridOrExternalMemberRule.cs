/*
 * Dim rule for lists of workspace and external members.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class IsListBoxItemDimmedWithGridOrExternalMemberRule : IUserVmRxRule<bool>
    {
        #region Fields

        private readonly bool _needDimmedForOtherSpaceMember = false;
        private readonly IUserContext _userContext;

        #endregion

        #region Constructor

        public IsListBoxItemDimmedWithGridOrExternalMemberRule(IUserContext userContext, bool needDimmedForOtherSpaceMember)
        {
            _userContext = userContext;
            _needDimmedForOtherSpaceMember = needDimmedForOtherSpaceMember;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Members of another workspace are dimmed when asked.
        /// </summary>
        public IObservable<bool> Define(IUserVM userVM, IRxUserModel user)
        {
            // Follows the user's workspace. With dimming asked for and the signed-in workspace 10,
            // a user in 10 is undimmed and one in 20 is dimmed; without it, no row is dimmed.
            return user.RxSpaceId.Select(spaceId => _needDimmedForOtherSpaceMember && spaceId != _userContext.SpaceId);
        }

        #endregion
    }
}
