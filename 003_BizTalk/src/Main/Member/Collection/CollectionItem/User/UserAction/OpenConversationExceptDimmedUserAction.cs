/*
 * Opens a conversation the way OpenConversationExceptDeactivatedUserAction does, but only for rows
 * that are not dimmed in the list. It allows what that action allows, adds the dim check, and
 * hands the work to it.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class OpenConversationExceptDimmedUserAction : UserActionTarget
    {
        private readonly OpenConversationExceptDeactivatedUserAction _superAction;

        public OpenConversationExceptDimmedUserAction()
        {
            _superAction = new OpenConversationExceptDeactivatedUserAction();
        }

        protected override bool GetCanExecute(IInteractiveUserVM userVM)
        {
            return _superAction.CanExecute(userVM) && !userVM.IsListBoxItemDimmed;
        }

        protected override bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM)
        {
            // Reports success once the work is handed off, whatever the inner action did.
            _superAction.Execute(userActionInfo, interactiveUserVM);
            return true;
        }
    }
}
