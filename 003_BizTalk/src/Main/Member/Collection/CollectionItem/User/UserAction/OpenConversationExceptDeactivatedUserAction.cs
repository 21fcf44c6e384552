using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    /// <summary>
    /// Opens a conversation with any user but a deactivated or withdrawn one.
    /// </summary>
    public sealed class OpenConversationExceptDeactivatedUserAction : UserActionTarget
    {
        protected override bool GetCanExecute(IInteractiveUserVM userVM)
        {
            return !userVM.IsInoperative;
        }

        protected override bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM)
        {
            return OpenConversation(userActionInfo, interactiveUserVM);
        }
    }
}
