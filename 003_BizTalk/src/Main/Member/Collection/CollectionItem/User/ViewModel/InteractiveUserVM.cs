/*
 * Extends the user row with input handling: commands for double click, profile image click and the
 * space key, a single-click entry point, a remove event and a context menu. Each is backed by a
 * handler from the handler set given at construction. When the row is wrapped, handlers get the
 * outermost decorator, found through the chain of Decorator links, so they see the row as the list
 * shows it. Commands are created on first read and disposed with the row, while context menu items
 * are built on the first opening after each load and dropped on unload.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BizTalk.Common.Setting.Context.MessengerTabSetting;
using BizTalk.Core.DataModel.Util;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Adapter.Common_BizTalk;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Adapter.Helper;
using BizTalk.Core.Service.Interface;
using BizTalk.Drive.Tiara.ClientLog;
using BizTalk.Drive.Tiara.ClientLog.Interface;
using BizTalk.Main.BotStore.Model.BizInfoWebModel;
using BizTalk.Main.Member.Chat.ChatRoom.ViewModel.RegistedChatRoom;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Common;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using System.Diagnostics;
using System.Threading.Tasks;
using BizTalk.Core.Model.Entity.Interface;
using log4net;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel
{
    public partial class InteractiveUserVM : UserVM, IInteractiveUserVM
    {
        private readonly IInteractiveUserVMHandler _inputHandlers;
        private ICommand _onItemDoubleClickedCommand;
        private RxCommand<Window> _onItemProfileClickedCommand;
        private RxCommand<Window> _onItemSpaceKeyPressedCommand;
        private ICollection<Control> _contextMenuItems;
        private IDecoratable _decoratable;
        private static readonly ILog _log = LogManager.GetLogger(typeof(InteractiveUserVM));
        /// <summary>
        /// Set by StartRxTimePerfLog and cleared once the time of the remove event has been logged.
        /// </summary>
        private Stopwatch _rxTimePerfLog;

        public InteractiveUserVM(IUserContext userContext, long userId, IUserVMPolicy userVMPolicy, IInteractiveUserVMHandler inputHandlers) : base(userContext, userId, userVMPolicy)
        {
            _inputHandlers = inputHandlers;
        }

        /// <summary>
        /// Raised when the row's remove button is clicked, with the row as its list holds it and
        /// the window of the click.
        /// </summary>
        public event Action<IInteractiveUserVM, Window> ItemRemoveButtonClicked;

        public IUserEntity BaseUser => UserModel.BaseUser;
        public bool IsChatable => BaseUser.IsChatable;

        public IDecoratable Decorator
        {
            get => _decoratable;
            set => _decoratable = value;
        }

        public ICommand OnItemDoubleClickedCommand => _onItemDoubleClickedCommand ?? (_onItemDoubleClickedCommand = CreateCommand(_inputHandlers.ItemDoubleClicked, UserInputType.Mouse));
        public ICommand OnItemProfileClickedCommand => _onItemProfileClickedCommand ?? (_onItemProfileClickedCommand = CreateCommand(_inputHandlers.ItemProfileImageClicked, UserInputType.Mouse));
        /// <summary>
        /// The space key runs the profile image key-down handler, with input type Keyboard.
        /// </summary>
        public ICommand OnItemSpaceKeyPressedCommand => _onItemSpaceKeyPressedCommand ?? (_onItemSpaceKeyPressedCommand = CreateCommand(_inputHandlers.ItemProfileImageKeyDown, UserInputType.Keyboard));
        public ICollection<Control> ContextMenuItems => _contextMenuItems;

        /// <summary>
        /// The row as its list holds it: the outermost decorator around this view model, so the
        /// handlers see what the list shows.
        /// </summary>
        private IInteractiveUserVM Outermost
        {
            get
            {
                IDecoratable outermost = this;
                // For example, with this row wrapped by A and A wrapped by B, the loop goes from
                // this row to A to B and stops at B, whose Decorator is null.
                while (outermost.Decorator != null)
                    outermost = outermost.Decorator;
                // If the last link is not an IInteractiveUserVM, the row itself is used.
                return outermost as IInteractiveUserVM ?? this;
            }
        }

        public void OnItemLButtonClicked(Window sourceWindow)
        {
            // Outermost is looked up on every click, so layers added after the row was made are
            // seen.
            _inputHandlers.ItemSingleClicked.Execute(new UserInputInfo(sourceWindow, UserInputType.Mouse), Outermost);
        }

        public void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A sender that is not a DependencyObject gives the handler a null window.
            OnItemLButtonClicked(sender is DependencyObject element ? Window.GetWindow(element) : null);
        }

        public void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            HandleContextMenuOpening(e);
        }

        public void StartRxTimePerfLog()
        {
            _rxTimePerfLog = Stopwatch.StartNew();
        }

        public void RaiseItemRemoveButtonClickedAction(Window sourceWindow)
        {
            // Listeners get the outermost layer, matching what their lists hold; with no listener,
            // only the timing part runs.
            ItemRemoveButtonClicked?.Invoke(Outermost, sourceWindow);
            // A removal raised without a prior StartRxTimePerfLog logs nothing.
            if (_rxTimePerfLog == null)
                return;

            _log.Debug($"Removal of user {Id} handled in {_rxTimePerfLog.ElapsedMilliseconds} ms");
            // Cleared so that the next removal is logged only if it is timed again.
            _rxTimePerfLog = null;
        }

        /// <summary>
        /// The command follows whether the handler can act for the user, and hands it the window
        /// it is executed with.
        /// </summary>
        private RxCommand<Window> CreateCommand(IUserInputHandler handler, UserInputType userInputType)
        {
            // The can-execute stream is taken for the user model once, when the command is made,
            // while the outermost row is found each time the command runs.
            return new RxCommand<Window>(handler.ObservableCanExecute(UserModel), window => handler.Execute(new UserInputInfo(window, userInputType), Outermost));
        }

        /// <summary>
        /// The base items are made on the first opening; each opening updates them and then adds
        /// the handler's additional items.
        /// </summary>
        private async Task CreateAndAddAdditionalMenuItemsToContextMenuAsync(Window window)
        {
            var contextMenuHandler = _inputHandlers.ContextMenuHandler;
            // Null means this is the first opening since the last load, so after an unload the
            // items are built again.
            if (_contextMenuItems == null)
            {
                _contextMenuItems = contextMenuHandler.CreateContextMenuItemsOrNull(window, Outermost, UserModel, _disposablesVirtualizingUnload);
                // When the handler gives no menu, the row stays without one, and the next opening
                // asks again.
                if (_contextMenuItems == null)
                    return;
                // The list is replaced, not changed, so the binding has to be told.
                RaisePropertyChanged(nameof(ContextMenuItems));
            }

            contextMenuHandler.UpdateContextMenuItems(window, _contextMenuItems, Outermost);
            // Runs on each opening, after the update, with the same window.
            await contextMenuHandler.CreateAndAddAdditionalMenuItemsToAsync(window, _contextMenuItems, Outermost);
        }

        /// <summary>
        /// The menu's commands go with the shown row, so the menu is made again after it.
        /// </summary>
        public override void Virtualizing_Unload()
        {
            base.Virtualizing_Unload();
            // The items' commands were added to _disposablesVirtualizingUnload, which the base has
            // just cleared, so the old items can no longer run.
            _contextMenuItems = null;
        }

        protected override void Dispose(bool disposing)
        {
            // The double-click command is held as ICommand, so it is disposed through IDisposable;
            // the other two are typed as RxCommand.
            if (disposing)
            {
                (_onItemDoubleClickedCommand as IDisposable)?.Dispose();
                _onItemProfileClickedCommand?.Dispose();
                _onItemSpaceKeyPressedCommand?.Dispose();
            }
            // The base disposes the row's subscriptions, which include the context menu's
            // commands.
            base.Dispose(disposing);
        }

        public async void HandleContextMenuOpening(ContextMenuEventArgs e)
        {
            // OriginalSource must be a DependencyObject, or the cast throws.
            var window = Window.GetWindow((DependencyObject)e.OriginalSource);
            // The method is async void, so the event handler returns before any awaited menu items
            // are added.
            await CreateAndAddAdditionalMenuItemsToContextMenuAsync(window);
        }
    }
}
