using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public class InteractiveUserVMHandler : IInteractiveUserVMHandler
    {
        /// <summary>
        /// One handler per input kind. IInteractiveUserVMHandler exposes them read-only.
        /// </summary>
        private IUserInputHandler _itemDoubleClicked;
        private IUserInputHandler _itemSingleClicked;
        private IUserInputHandler _itemProfileImageClicked;
        private IUserInputHandler _itemProfileImageKeyDown;
        private IUserInputContextMenuHandler _contextMenuHandler;
    }
}
