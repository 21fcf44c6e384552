/*
 * Builds the common context menu of a user row. One item opens a conversation and one opens the
 * profile, each run by the matching default action. Each item's command follows the action's
 * can-execute stream for the user and is tied to the disposables the row passes in, so it is
 * released with them. On each opening the menu's window becomes the items' command parameter, and
 * the command passes it on to the action with input type Menu.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Common.General;
using BizTalk.Core.DataModel.Adapter.User;
using BizTalk.Core.DataModel.Support;
using BizTalk.Core.DataModel.Util;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Model.Type;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EpBase.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class UserInputContextMenuHandler : IUserInputContextMenuHandler
    {
        private readonly IUserContext _userContext;
        private IUserInputHandler _contextMenuCreated;
        private IUserInputHandler _contextMenuLoaded;
        private IUserInputHandler _contextMenuProfileHistoryItem;
        private IUserInputHandler _contextPrivateConversation;

        public UserInputContextMenuHandler()
        {
            _userContext = UserContext.CurrentContext;
            // Made once per menu handler; the same two action instances serve every item this
            // handler creates.
            _contextPrivateConversation = new DefaultOpenConversationUserAction();
            _contextMenuProfileHistoryItem = new OpenProfileExceptDimmedUserAction();
        }

        public ICollection<Control> CreateContextMenuItemsOrNull(Window sourceWindow, IInteractiveUserVM userVM, IRxUserModel rxUserModel, CompositeDisposable disposables)
        {
            // New items are made on each call; InteractiveUserVM keeps them until the row is
            // unloaded.
            return new List<Control>
            {
                CreateMenuItem("1:1 대화", _contextPrivateConversation, userVM, rxUserModel, disposables),
                CreateMenuItem("프로필 보기", _contextMenuProfileHistoryItem, userVM, rxUserModel, disposables),
            };
        }

        /// <summary>
        /// The items' commands act in the window where the menu opens.
        /// </summary>
        public void UpdateContextMenuItems(Window sourceWindow, ICollection<Control> contextMenuItems, IInteractiveUserVM userVM)
        {
            // Controls that are not a MenuItem are left as they are.
            foreach (var menuItem in contextMenuItems.OfType<MenuItem>())
                menuItem.CommandParameter = sourceWindow;
        }

        /// <summary>
        /// The common menu has no items that wait for data, so nothing is added.
        /// </summary>
        public Task CreateAndAddAdditionalMenuItemsToAsync(Window sourceWindow, ICollection<Control> sourceMenuItems, IInteractiveUserVM userVM)
        {
            return Task.CompletedTask;
        }

        private static MenuItem CreateMenuItem(string header, IUserInputHandler handler, IInteractiveUserVM userVM, IRxUserModel rxUserModel, CompositeDisposable disposables)
        {
            // AddTo puts the command in the row's disposables, so clearing them on unload disposes
            // it and the item stops working.
            var command = new RxCommand<Window>(handler.ObservableCanExecute(rxUserModel),
                window => handler.Execute(new UserInputInfo(window, UserInputType.Menu), userVM)).AddTo(disposables);
            return new MenuItem { Header = header, Command = command };
        }
    }
}
