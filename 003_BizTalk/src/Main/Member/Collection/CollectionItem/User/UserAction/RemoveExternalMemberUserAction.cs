/*
 * Removes a row by raising its remove event, then runs an optional callback given at construction.
 * Factories map clicks and keys to this action, so any of those inputs removes the user.
 */
using System;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Model.InputModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Invite.Unit;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class RemoveExternalMemberUserAction : UserActionTarget
    {
        private readonly IUserContext _userContext;
        private readonly Action<IInteractiveUserVM> _afterAction;

        public RemoveExternalMemberUserAction(Action<IInteractiveUserVM> afterAction = null)
        {
            _userContext = UserContext.CurrentContext;
            _afterAction = afterAction;
        }

        /// <summary>
        /// Takes the row out of the list that holds it, as its remove button does.
        /// </summary>
        protected override bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM)
        {
            // The callback runs only after every handler of the remove event has returned.
            interactiveUserVM.RaiseItemRemoveButtonClickedAction(userActionInfo.SourceWindow);
            // When no callback was given, nothing follows the event.
            _afterAction?.Invoke(interactiveUserVM);
            return true;
        }
    }
}
