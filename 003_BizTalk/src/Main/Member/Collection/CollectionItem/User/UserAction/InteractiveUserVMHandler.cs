/*
 * Holds the five input handlers a row uses, fixed at construction and read through properties.
 * InteractiveUserVM reads them to build its commands and its context menu. The constructor takes
 * double click before single click, which differs from the property order, so swapping the two
 * arguments swaps what the two clicks do.
 */
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public class InteractiveUserVMHandler : IInteractiveUserVMHandler
    {
        private IUserInputHandler _itemDoubleClicked;
        private IUserInputHandler _itemSingleClicked;
        private IUserInputHandler _itemProfileImageClicked;
        private IUserInputHandler _itemProfileImageKeyDown;
        private IUserInputContextMenuHandler _contextMenuHandler;

        public InteractiveUserVMHandler(IUserInputHandler itemDoubleClicked, IUserInputHandler itemSingleClicked, IUserInputHandler itemProfileImageClicked, IUserInputHandler itemProfileImageKeyDown, IUserInputContextMenuHandler contextMenuHandler)
        {
            _itemDoubleClicked = itemDoubleClicked;
            _itemSingleClicked = itemSingleClicked;
            _itemProfileImageClicked = itemProfileImageClicked;
            _itemProfileImageKeyDown = itemProfileImageKeyDown;
            _contextMenuHandler = contextMenuHandler;
        }

        public IUserInputContextMenuHandler ContextMenuHandler => _contextMenuHandler;
        public IUserInputHandler ItemDoubleClicked => _itemDoubleClicked;
        public IUserInputHandler ItemProfileImageClicked => _itemProfileImageClicked;
        public IUserInputHandler ItemProfileImageKeyDown => _itemProfileImageKeyDown;
        public IUserInputHandler ItemSingleClicked => _itemSingleClicked;
    }
}
