using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class InteractiveUserVMHandlerBuilder : IInteractiveUserVMHandlerBuilder
    {
        /// <summary>
        /// Default handlers: single and double clicks open a conversation, while a click on the
        /// profile image or a key press opens the profile.
        /// </summary>
        private IUserInputHandler _itemDoubleClicked = new DefaultOpenConversationUserAction();
        private IUserInputHandler _itemSingleClicked = new DefaultOpenConversationUserAction();
        /// <summary>
        /// Per that class's remarks, the profile handlers do nothing while the item is dimmed.
        /// </summary>
        private IUserInputHandler _itemProfileImageClicked = new OpenProfileExceptDimmedUserAction();
        private IUserInputHandler _itemProfileImageKeyDown = new OpenProfileExceptDimmedUserAction();
        private IUserInputContextMenuHandler _contextMenuHandler = new UserInputContextMenuHandler();
    }
}
