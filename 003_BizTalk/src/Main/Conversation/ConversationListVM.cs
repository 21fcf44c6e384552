/*
 * View model of the signed-in user's conversation list. It asks the service for the list when it
 * is created and again whenever a conversation with the user among its members changes. Each list
 * answer adds a model to the provider and a row to the collection for every conversation not yet
 * known, and refreshes the unread count, last read message and last message text of all of them. A
 * successful leave removes that conversation's row. The read-all command can run only while the
 * provider's total unread count is above 0, and it asks the service to mark each unread
 * conversation read.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using BizTalk.Core;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Windows;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using System.Linq;
using System.Reactive.Linq;

namespace BizTalk.Main.Conversation
{
    public class ConversationListVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        /// <summary>
        /// The two orders the list can be sorted in.
        /// </summary>
        public enum ConversationListSortTypeEnum
        {
            LastTime = 0,
            Badge = 1,
        }

        /// <summary>
        /// The three conversation kinds, with lowercase member names.
        /// </summary>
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
        /// The conversations of the signed-in user of userContext, each shown by a row; the
        /// provider holds them. The list is asked for again whenever the service changes one of
        /// the user's conversations, and a conversation the user leaves loses its row.
        /// </summary>
        public ConversationListVM(IUserContext userContext, IConversationModelProvider conversationModelProvider) : base(userContext)
        {
            // The handlers are subscribed before the first request goes out, so its answer finds
            // them.
            _conversationModelProvider = conversationModelProvider;
            _conversationCollection = new ObservableCollection<ConversationItemVM>();
            // Each subscription is added to Disposables, so all of them end with the view model.
            GlobalApp.Signal.SubscribeEvent<ViewSignal.GetConversationList>(signal => OnConversationList(userContext, signal)).AddTo(Disposables);
            GlobalApp.Signal.SubscribeEvent<ViewSignal.ConversationChanged>(signal =>
            {
                // Changes to conversations the user is not a member of are ignored, as are signals
                // that arrive after disposal.
                if (signal.MemberIds.Contains(userContext.UserId) && !Disposables.IsDisposed)
                    GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, userContext);
            }).AddTo(Disposables);
            GlobalApp.Signal.SubscribeEvent<ViewSignal.LeaveConversation>(OnLeaveConversation).AddTo(Disposables);
            GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, userContext);
        }

        public IToastConfig ToastConfig => _toastConfig;

        public ObservableCollection<ConversationItemVM> ConversationCollection => _conversationCollection;

        public ConversationItemVM ListBoxSelectedItem
        {
            get => _listBoxSelectedItem;
            set => SetProperty(ref _listBoxSelectedItem, value);
        }

        /// <summary>
        /// Opens the window of the row picked.
        /// </summary>
        public ICommand OnMenuOpenConversationCommand => _onMenuOpenConversationCommand ?? (_onMenuOpenConversationCommand = new RelayCommand(
            () => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationWindow(_listBoxSelectedItem.ConversationModel)),
            () => _listBoxSelectedItem != null));

        /// <summary>
        /// Opens the member picker, which starts a conversation with the members picked.
        /// </summary>
        public ICommand OnNewConversationCommand => _onNewConversationCommand ?? (_onNewConversationCommand = new RelayCommand(
            () => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateSelectMemberPicker(UserContext, null))));

        /// <summary>
        /// Conversations new to the list get a model and a row; those it holds take the service's
        /// unread count, last read message and last message.
        /// </summary>
        private void OnConversationList(IUserContext userContext, ViewSignal.GetConversationList signal)
        {
            // Answers for another user, failed answers, and answers that arrive after disposal
            // change nothing.
            if (signal.UserId != userContext.UserId || !signal.Response.IsSuccess || Disposables.IsDisposed)
                return;

            foreach (IConversationEntity entity in signal.Conversations)
            {
                // The model is looked up by conversation id in the provider, so a conversation
                // keeps one model across repeated list answers.
                var model = _conversationModelProvider.Conversations.FirstOrDefault(c => c.Id == entity.ConvID) as ConversationModel;
                if (model == null)
                    _conversationModelProvider.Add(model = new ConversationModel(userContext, entity.ConvID, entity.Type));
                model.UnreadCount = entity.UnreadCount;
                // The unread count and last read id are overwritten on each answer with the
                // service's values.
                model.LastReadMessageId = entity.LastReadMessageId;
                // Rows are matched by conversation id. For example, a second answer for
                // conversation 7 updates the row already shown rather than adding another one.
                var row = _conversationCollection.FirstOrDefault(r => r.ConversationId == entity.ConvID);
                if (row == null)
                    _conversationCollection.Add(row = new ConversationItemVM(userContext, entity, model));
                // Set on new and existing rows alike.
                row.LastMessageText = entity.LastMessage;
            }
        }

        /// <summary>
        /// The conversation the user left loses its row and its unread messages.
        /// </summary>
        private void OnLeaveConversation(ViewSignal.LeaveConversation signal)
        {
            // The row is looked up before the guard, so a leave of a conversation that has no row
            // returns at once.
            var row = _conversationCollection.FirstOrDefault(r => r.ConversationId == signal.ConversationId);
            if (signal.UserId != UserContext.UserId || !signal.Response.IsSuccess || row == null)
                return;

            ((ConversationModel)row.ConversationModel).UnreadCount = 0;
            // The model's unread count has been zeroed before the row goes; the model itself stays
            // in the provider.
            _conversationCollection.Remove(row);
        }

        /// <summary>
        /// Marks every conversation read; it can run while any message is unread.
        /// </summary>
        public ICommand ReadAllConversationCommand => _onReadAllConversationCommand ?? (_onReadAllConversationCommand = new RxCommand<object>(
            _conversationModelProvider.RxTotalUnreadCount.Select(unreadCount => unreadCount > 0),
            _ => ReadAllConversation()));

        /// <summary>
        /// Called only through ReadAllConversationCommand, whose CanExecute holds while the total
        /// unread count is above 0.
        /// </summary>
        private void ReadAllConversation()
        {
            // One request goes out for each conversation with unread messages; when every count is
            // 0, nothing is sent.
            foreach (var conversation in _conversationModelProvider.Conversations.Where(c => c.RxUnreadCount.Value > 0))
                GlobalApp.Request.UpdateLastReadchatlogs(GlobalApp.JobManager.MainJobServer, UserContext, conversation.Id);
        }
    }
}
