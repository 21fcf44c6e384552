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

        /// <summary>
        /// An async void event handler, so exceptions from the awaited call cannot reach the
        /// caller. The cast throws if OriginalSource is not a DependencyObject, and GetWindow
        /// returns null for content not hosted in a window.
        /// </summary>
        public async void HandleContextMenuOpening(ContextMenuEventArgs e)
        {
            var window = Window.GetWindow((DependencyObject)e.OriginalSource);
            // The additional items are created on every opening, after the base menu items already
            // exist.
            await CreateAndAddAdditionalMenuItemsToContextMenuAsync(window);
        }
    }
}
