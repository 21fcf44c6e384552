using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using BizTalk.Core.Model.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using System.Linq;
using System.Reactive.Linq;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Conversation list with sorting by last time or by badge, context-menu actions and read-all.
    /// </summary>
    public class ConversationListVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        public enum ConversationListSortTypeEnum
        {
            LastTime = 0,
            Badge = 1,
        }

        public enum ConversationTypeEnum
        {
            dm = 0,
            group = 1,
            im = 2,
        }

        private bool _bLoaded;
        private bool _isCompletedConversationCollectionInit;
        private IConversationModelProvider _conversationModelProvider;
        private ConversationItemVM _listBoxSelectedItem;
        private ListCollectionView _conversationListCollectionView;
        private readonly ObservableCollection<ConversationItemVM> _conversationCollection;
        private ObservableCollection<object> _listBoxMenuContextCollection;
        private ObservableCollection<object> _sortMenuContextCollection;
        private BizTalk.Model.AppSettings _appSettings;
        private IToastConfig _toastConfig;
        /// <summary>
        /// Item whose last displayed message id is zero.
        /// </summary>
        private ConversationItemVM _item_LastDisplayMessageId_Zero;
        private List<ConversationItemVM> _itemsToSort;
        private long _leaveTargetConvId;
        private RelayCommand _onContextMenuOpenedCommand;
        private RelayCommand _onMenuOpenConversationCommand;
        private RelayCommand _onMenuSwitchPinAtCommand;
        private RelayCommand _onMenuSwitchNotificationCommand;
        private RelayCommand _onMenuReadConversationCommand;
        private RelayCommand _onMenuLeaveConversationCommand;
        private RelayCommand _onMenuBlockConversationInputCommand;
        private RelayCommand<string> _onMenuSelectSortCommand;
        private RelayCommand _onFloatingConversation;
        private RelayCommand _onLeaveConversationCommand;
        private RelayCommand _onNewConversationCommand;
        private ICommand _onShowMentionCommand;
        private ICommand _onReadAllConversationCommand;


        /// <summary>
        /// The conversations of the provider, each shown by a row.
        /// </summary>
        public ConversationListVM(IConversationModelProvider conversationModelProvider)
        {
            _conversationModelProvider = conversationModelProvider;
            _conversationCollection = new ObservableCollection<ConversationItemVM>();
        }

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// Marks every conversation read; it can run while any message is unread.
        /// </summary>
        public ICommand ReadAllConversationCommand => _onReadAllConversationCommand ?? (_onReadAllConversationCommand = new RxCommand<object>(
            _conversationModelProvider.RxTotalUnreadCount.Select(unreadCount => unreadCount > 0),
            _ => ReadAllConversation()));

        private void ReadAllConversation()
        {
            foreach (var conversation in _conversationModelProvider.Conversations.Where(c => c.RxUnreadCount.Value > 0))
                GlobalApp.Request.UpdateLastReadchatlogs(GlobalApp.JobManager.MainJobServer, conversation.Id);
        }
    }
}
