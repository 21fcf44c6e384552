/*
 * Collects the five input handlers of a user row and builds an InteractiveUserVMHandler from them.
 * Each Set call replaces one handler and returns the builder, so the calls chain. Build reads the
 * fields at the moment it is called, so Set calls made after Build leave an already built handler
 * set as it was. The context menu handler stays the common one, because no setter here replaces
 * it.
 */
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class InteractiveUserVMHandlerBuilder : IInteractiveUserVMHandlerBuilder
    {
        /// <summary>
        /// The defaults hold even without SetUserInputHandlerRules, and each builder makes its own
        /// handler instances.
        /// </summary>
        private IUserInputHandler _itemDoubleClicked = new DefaultOpenConversationUserAction();
        private IUserInputHandler _itemSingleClicked = new DefaultOpenConversationUserAction();
        private IUserInputHandler _itemProfileImageClicked = new OpenProfileExceptDimmedUserAction();
        private IUserInputHandler _itemProfileImageKeyDown = new OpenProfileExceptDimmedUserAction();
        private IUserInputContextMenuHandler _contextMenuHandler = new UserInputContextMenuHandler();

        /// <summary>
        /// Puts back the default handlers, so the Set... calls after it start from them.
        /// </summary>
        public InteractiveUserVMHandlerBuilder SetUserInputHandlerRules()
        {
            // New instances are made on each call, so handler sets built before and after this
            // call share none of these handlers.
            _itemDoubleClicked = new DefaultOpenConversationUserAction();
            _itemSingleClicked = new DefaultOpenConversationUserAction();
            _itemProfileImageClicked = new OpenProfileExceptDimmedUserAction();
            _itemProfileImageKeyDown = new OpenProfileExceptDimmedUserAction();
            _contextMenuHandler = new UserInputContextMenuHandler();
            return this;
        }

        public InteractiveUserVMHandlerBuilder SetItemSingleClickedHandler(IUserInputHandler handler)
        {
            _itemSingleClicked = handler;
            return this;
        }

        public InteractiveUserVMHandlerBuilder SetItemDoubleClickedHandler(IUserInputHandler handler)
        {
            _itemDoubleClicked = handler;
            return this;
        }

        public InteractiveUserVMHandlerBuilder SetItemProfileImageClicked(IUserInputHandler handler)
        {
            _itemProfileImageClicked = handler;
            return this;
        }

        public InteractiveUserVMHandlerBuilder SetItemProfileImageKeyDown(IUserInputHandler handler)
        {
            _itemProfileImageKeyDown = handler;
            return this;
        }

        public IInteractiveUserVMHandler Build()
        {
            // The constructor takes double click before single click, which is not the order of
            // the fields above; keep this order when adding a handler, or the two clicks swap.
            return new InteractiveUserVMHandler(_itemDoubleClicked, _itemSingleClicked, _itemProfileImageClicked, _itemProfileImageKeyDown, _contextMenuHandler);
        }

        /// <summary>
        /// Same as Build: each call makes a new handler set holding the same handler instances.
        /// </summary>
        public IInteractiveUserVMHandler Create()
        {
            return Build();
        }
    }
}
