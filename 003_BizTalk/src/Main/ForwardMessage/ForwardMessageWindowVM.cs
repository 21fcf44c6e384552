/*
 * The view model of the forward popup. It lists the conversations of the signed-in user, fetched
 * through the GetConversationList signal, and the members of the user's workspace, loaded through
 * MemberListCollectionVM. Rows of both lists report their IsSelected changes to OnPickChanged,
 * which keeps a single pick across the two lists and refreshes the OK command. OK writes the pick
 * into forwardInfo as TargetConvId or TargetUserId, hands forwardInfo to onForward and closes the
 * window. Cancel closes the window without calling onForward. With toMe, TargetUserId already
 * holds the user's own id, so OK works before anything is picked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.MamComponent.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Event;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Conversation.Popups.Notice.Resources;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Resources;
using BizTalk.Windows.Template;
using EpBase.Rx;
using EpBase.Validations;
using EpWpfBase.Rx;
using Guard;
using Front.Rx;
using BizTalk.MVVM;
using System.Reactive.Disposables;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.AllList;
using log4net;
using BizTalk.NetworkHandler;
using BizTalk.Resources.Controls;
using System.Runtime.CompilerServices;
using BizTalk.Resources;
using System.Reactive.Subjects;

namespace BizTalk.Main.ForwardMessage
{
    public class ForwardMessageWindowVM : BaseWindowViewModel
    {
        /// <summary>
        /// Describes the tab that OK is pressed on. Declared order makes User 0 and Conversation 1
        /// when passed as the int parameter.
        /// </summary>
        public enum ForwardType
        {
            User,
            Conversation
        }

        /// <summary>
        /// Flag values combine bit by bit, so each initial request can mark itself done
        /// independently of the other.
        /// </summary>
        [Flags]
        private enum InitialRequestFlag
        {
            None                 = 0,
            CandidateMember_Done = 1,
            ConversationList_Done = 2
        }

        #region Variables ====================================

        // 로깅
        public static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly bool _isPreventExternalForward;
        private readonly IForwardInfo _forwardInfo;
        private readonly Window _window;
        private readonly SerialDisposable _favoriteUsersDisposable;
        private readonly CompositeDisposable _conversationItemsDisposable;
        private readonly IList<SelectableUserDecorator> _cleanUpTargetList;
        private readonly SelectableUserDecoratorFactory _selectableUserFactory;
        private Action<IForwardInfo> _onForward;
        private int _tabSelectedIndex;
        private string _searchMemberText;
        private ObservableCollection<SelectableUserDecorator> _selectableMemberListCollection;
        private ObservableCollection<SelectableUserDecorator> _candidateMemberList;
        private ObservableCollection<SelectableUserDecorator> _selectedMemberList;
        private IListItemPick _selectedItem;
        private ListCollectionView _conversationListCollectionView;
        private ObservableCollection<SelectableConversationItemVM> _conversationItemList;
        private ObservableCollection<SelectableConversationItemVM> _filteredConversationItemList;
        private string _convFilterText;
        private InitialRequestFlag _requestCompleteFlag;
        /// <summary>
        /// Both requests done: 1 | 2 = 3.
        /// </summary>
        private const InitialRequestFlag _initialRequest_Complete = InitialRequestFlag.CandidateMember_Done | InitialRequestFlag.ConversationList_Done;
        private NetworkErrorPageVM _networkErrorPageVM;

        #endregion 

        #region Commands =====================================

        private RelayCommand _onLoadedCommand;
        private RelayCommand _onUnloadedCommand;
        private ICommand _onCancelCommand;
        private RelayCommand<int> _okButtonCommand;
        private ICommand _onListBoxConversationItemClickedCommand;

        #endregion        

        /// <summary>
        /// Lists the conversations of the signed-in user of userContext, and the members of the
        /// user's workspace, to pick the one to forward to; OK hands forwardInfo, with the pick as
        /// its target, to onForward. Forwarded to me, the target is the user's own chat until
        /// something else is picked.
        /// </summary>
        public ForwardMessageWindowVM(IUserContext userContext, IForwardInfo forwardInfo, Action<IForwardInfo> onForward, bool toMe = false)
        {
            _forwardInfo = forwardInfo;
            // Forward to me: the user's own id is preset as the target, which makes the OK
            // command's check (TargetUserId != 0) true with no pick.
            if (toMe)
                _forwardInfo.TargetUserId = userContext.UserId;
            _onForward = onForward;
            // Conversation rows are held here, and their disposables in
            // _conversationItemsDisposable, so that a later answer can replace both.
            _conversationItemList = new ObservableCollection<SelectableConversationItemVM>();
            _conversationItemsDisposable = new CompositeDisposable();
            // Disposing the view model also disposes every conversation row still listed.
            Disposables.Add(_conversationItemsDisposable);

            // The list comes back on the job server; rows are added where the window was made.
            var uiContext = System.Threading.SynchronizationContext.Current;
            // The subscription stays open for the life of the view model, so every later list
            // answer rebuilds the rows.
            GlobalApp.Signal.SubscribeEvent<Core.ViewSignal.GetConversationList>(signal =>
            {
                if (uiContext == null)
                    OnConversationList(userContext, signal);
                else
                    uiContext.Post(_ => OnConversationList(userContext, signal), null);
            }).AddTo(Disposables);
            // The request is sent after subscribing, so the answer cannot be missed.
            GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, userContext);

            // The user tab lists the workspace's members, picked as the conversations are.
            _selectableUserFactory = new SelectableUserDecoratorFactory(new InteractiveUserVMFactory(userContext), isSelectable: true, isRemovable: false, isAvailable: true);
            // Each member row the factory creates passes through Pickable. That way selecting a
            // user goes through the same single-pick logic as selecting a conversation.
            var members = new MemberListCollectionVM<SelectableUserDecorator>(userContext, new DelegateInteractiveUserVMFactory(id => Pickable(_selectableUserFactory.CreateUser(new InteractiveUser(id)) as SelectableUserDecorator)),
                new GetSpaceUserListAsyncMethod(this) { SpaceId = userContext.SpaceId });
            // The member list is disposed together with the view model.
            Disposables.Add(members);
            _selectableMemberListCollection = members;
            // Starts loading the first page of members without waiting for it.
            members.LoadFirstAsync();
        }

        public ObservableCollection<SelectableConversationItemVM> ConversationItemList => _conversationItemList;

        public ObservableCollection<SelectableUserDecorator> SelectableMemberListCollection => _selectableMemberListCollection;

        /// <summary>
        /// The conversation or user picked; null while none is.
        /// </summary>
        public IListItemPick SelectedItem => _selectedItem;

        /// <summary>
        /// Forwards to the pick, a conversation or a user whichever tab is shown; the parameter is
        /// the ForwardType of the tab shown.
        /// </summary>
        public ICommand OkButtonCommand => _okButtonCommand ?? (_okButtonCommand = new RelayCommand<int>(Forward, _ => _selectedItem != null || _forwardInfo.TargetUserId != 0));

        /// <summary>
        /// Cancel leaves forwardInfo and onForward untouched.
        /// </summary>
        public ICommand OnCancelCommand => _onCancelCommand ?? (_onCancelCommand = new RelayCommand(CloseWindows));

        private void OnConversationList(IUserContext userContext, Core.ViewSignal.GetConversationList signal)
        {
            // Answers are ignored when they failed, when they arrive after disposal, or when they
            // belong to another signed-in user whose answer comes through the same global signal.
            if (!signal.Response.IsSuccess || Disposables.IsDisposed || signal.UserId != userContext.UserId)
                return;

            // A later answer replaces the rows; the conversation picked stays picked.
            long pickedId = (_selectedItem as SelectableConversationItemVM)?.Id ?? 0;
            // Rows are removed before their disposables are disposed, so the view never shows a
            // disposed row.
            _conversationItemList.Clear();
            // CompositeDisposable.Clear disposes the old rows and empties the bag, and the bag
            // stays usable for the new rows.
            _conversationItemsDisposable.Clear();
            foreach (IConversationEntity conversation in signal.Conversations)
            {
                // OnPickChanged takes IListItemPick, so it fits the row's
                // Action<SelectableConversationItemVM> callback.
                var item = new SelectableConversationItemVM(userContext, conversation, OnPickChanged);
                _conversationItemsDisposable.Add(item);
                _conversationItemList.Add(item);
                // Re-picking the new row of the previous pick runs OnPickChanged. The new row
                // becomes _selectedItem, and the old row is unpicked without effect, since it is
                // no longer the selection. A picked user gives pickedId 0, so normally no row is
                // re-picked.
                if (item.Id == pickedId)
                    item.IsSelected = true;
            }
        }

        private SelectableUserDecorator Pickable(SelectableUserDecorator row)
        {
            // The handler stays attached for the lifetime of the row and reacts only to
            // IsSelected.
            row.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(IListItemPick.IsSelected))
                    OnPickChanged(row);
            };
            return row;
        }

        /// <summary>
        /// One conversation or user is picked at a time: picking one drops the one picked before.
        /// </summary>
        private void OnPickChanged(IListItemPick item)
        {
            // Trace: A is picked, then B. _selectedItem becomes B, and A.IsSelected = false calls
            // back in with A. Because A is no longer _selectedItem, that nested call only raises
            // notifications.
            if (item.IsSelected)
            {
                IListItemPick previous = _selectedItem;
                _selectedItem = item;
                // Re-picking the current item does not clear it.
                if (previous != null && previous != item)
                    previous.IsSelected = false;
            }
            else if (_selectedItem == item)
            {
                // The pick is dropped only when the current item itself is unpicked. Unpicking
                // some other row leaves the pick alone.
                _selectedItem = null;
            }

            RaisePropertyChanged(nameof(SelectedItem));
            // The OK command's enabled state depends on _selectedItem, so it is refreshed after
            // every change.
            _okButtonCommand?.RaiseCanExecuteChanged();
        }

        private void Forward(int forwardType)
        {
            // A conversation pick fills TargetConvId, and a user pick fills TargetUserId. With no
            // pick, the targets keep what the constructor set, which is the own id in the
            // forward-to-me case.
            if (_selectedItem is SelectableConversationItemVM)
                _forwardInfo.TargetConvId = _selectedItem.Id;
            else if (_selectedItem != null)
                _forwardInfo.TargetUserId = _selectedItem.Id;

            // The caller receives forwardInfo before the window closes.
            _onForward?.Invoke(_forwardInfo);
            CloseWindows();
        }
    }
}
