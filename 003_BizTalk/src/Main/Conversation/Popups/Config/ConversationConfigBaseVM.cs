/*
 * Base view model for the conversation settings window, shared by ConversationConfigVM and
 * ConversationPreConfigVM. It holds the conversation type, the four page views, the menu list, the
 * page currently shown and the command that switches pages.
 */
using BizTalk.Commands;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Conversation.Popups.Config.Manage;
using BizTalk.Main.Conversation.Popups.Config.Owner;
using BizTalk.Main.Conversation.Popups.Config.Profile;
using BizTalk.Main.Conversation.Popups.Config.Space;
using BizTalk.MVVM;
using EpWpfBase.Models.MenuModel;
using GalaSoft.MvvmLight.Command;
using log4net;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Main.Conversation.Popups.Config {
    public class ConversationConfigBaseVM : BaseWindowViewModel {
        protected ConversationType _conversationRoomType;
        /// <summary>
        /// These fields are protected, unlike the menu, current page and switch command below, so
        /// the derived view models can reach them.
        /// </summary>
        protected ConversationConfigSpaceView _spaceView;
        protected ConversationConfigProfileView _profileView;
        protected ConversationConfigManageView _manageView;
        protected ConversationConfigOwnerView _ownerView;
        private ObservableCollection<IMenuModel> _menuList;
        private UserControl _currentPage;
        private ICommand _onSwitchPageCommand;
    }
}
