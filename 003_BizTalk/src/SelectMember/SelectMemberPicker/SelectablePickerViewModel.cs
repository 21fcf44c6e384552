using BizTalk.Core.Model;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Helper.Member;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Command;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// The member picker: it lists the members of the signed-in user's workspace and the external
    /// users to pick and those picked, and on confirm starts a conversation of them and the
    /// signed-in user, then opens its window; opened for a conversation, it lists the
    /// conversation's members as fixed and invites the ones picked to it instead.
    /// </summary>
    public class SelectablePickerViewModel : BaseWindowViewModel, IMemberPickerDelegate, IBelongCacheManager
    {
        private readonly IUserContext _userContext;
        private readonly IDictionary<long, IUserVM> _dicFixedSelectedUsers = new Dictionary<long, IUserVM>();
        private readonly IDictionary<long, IUserVM> _dicSelectedUsers = new Dictionary<long, IUserVM>();
        private readonly SelectablePickerUserVMFactorySet _userVMFactorySet;
        private readonly MemberListCollectionVM<IListItemPick> _spaceUsers;
        private readonly SelectableSpaceUserListVM _spaceUserListVM;
        private readonly SelectableMemberListVM _memberListVM;
        private readonly SelectableExternalUserListVM _externalUserListVM;
        private readonly SelectedMemberItemsVM _selectedMemberItemsVM;
        private readonly IConversationModel _conversationModel;
        private RelayCommand _confirmCommand;

        public SelectablePickerViewModel(IUserContext userContext, IConversationModel conversationModel = null)
        {
            _userContext = userContext;
            _conversationModel = conversationModel;
            _userVMFactorySet = SelectablePickerUserVMFactorySet.Create(this, _dicFixedSelectedUsers, _dicSelectedUsers);
            var pickRows = new SelectableUserDecoratorFactory(new InteractiveUserVMFactory(userContext), isSelectable: true, isRemovable: false, isAvailable: true);
            // The conversation's members are listed as already picked, and are not picked again.
            var fixedRows = pickRows.CloneAs(new UserVMPolicyAction(true, null, true, false));
            var rows = new DelegateInteractiveUserVMFactory(id => id == userContext.UserId ? null
                : _dicFixedSelectedUsers.ContainsKey(id) ? fixedRows.CreateUser(new InteractiveUser(id)) as IInteractiveUserVM
                : Pickable(pickRows.CreateUser(new InteractiveUser(id)) as ISelectableUserDecorator));
            _spaceUsers = new MemberListCollectionVM<IListItemPick>(userContext, rows, null);
            _spaceUserListVM = new SelectableSpaceUserListVM(_spaceUsers);
            _memberListVM = new SelectableMemberListVM(this, _userVMFactorySet, _dicFixedSelectedUsers, _dicSelectedUsers);
            _externalUserListVM = new SelectableExternalUserListVM(new MemberListCollectionVM<IListItemPick>(userContext, rows, null));
            _selectedMemberItemsVM = new SelectedMemberItemsVM(this);
            ((INotifyCollectionChanged)_selectedMemberItemsVM.SelectedUserList).CollectionChanged += OnSelectedUserListChanged;
            Disposables.Add(_spaceUserListVM);
            Disposables.Add(_memberListVM);
            Disposables.Add(_externalUserListVM.MemberListCollection);
            Disposables.Add(_externalUserListVM);
            Disposables.Add(_selectedMemberItemsVM);

            if (conversationModel != null)
            {
                // The chat server's members of the conversation, the signed-in user aside; the
                // selected list makes their rows through the picker.
                var members = ChatServer.ChatService.Instance.GetMembers(conversationModel.Id).Where(id => id != userContext.UserId).ToList();
                members.ForEach(id => _dicFixedSelectedUsers[id] = null);
                _selectedMemberItemsVM.FeedWithFixed(members);
            }
            _spaceUserListVM.InitialLoad(userContext.SpaceId);
            _memberListVM.InitialLoad(userContext.SpaceId);
            _externalUserListVM.InitialLoad(userContext.UserId);
        }

        public SelectableSpaceUserListVM SpaceUserListVM => _spaceUserListVM;

        public SelectedMemberItemsVM SelectedMemberItemsVM => _selectedMemberItemsVM;

        /// <summary>
        /// The workspace's members, with its select-all toggle and header.
        /// </summary>
        public SelectableMemberListVM MemberListVM => _memberListVM;

        /// <summary>
        /// The external users the directory has, page by page.
        /// </summary>
        public SelectableExternalUserListVM ExternalUserListVM => _externalUserListVM;

        /// <summary>
        /// Starts the conversation of the members picked, or invites them to the conversation the
        /// picker was opened for; it can run once one is picked.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand(Confirm, () => _dicSelectedUsers.Count > 0));

        private async void Confirm()
        {
            if (_conversationModel != null)
            {
                GlobalApp.Request.InviteMembers(GlobalApp.JobManager.MainJobServer, _userContext, _conversationModel.Id, _dicSelectedUsers.Keys);
                CloseWindows();
                return;
            }

            var useCase = new TalkConversationCreateUseCase(_userContext, _dicSelectedUsers.Keys);
            if (!(await useCase.ExecuteAsync()).IsSuccess)
                return;

            GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, _userContext);
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationWindow(new ConversationModel(_userContext, useCase.ConversationId, useCase.Type)));
            CloseWindows();
        }

        /// <summary>
        /// The rows of the workspace's members: those of the paged list, once all its pages are in.
        /// </summary>
        public async Task<IEnumerable<IListItemPick>> GetBelongItemsAsync(long id, CancellationToken cancellationToken)
        {
            while (_spaceUsers.HasMoreItems && !cancellationToken.IsCancellationRequested)
                await _spaceUsers.LoadMoreItemsAsync().Task;
            return _spaceUsers.ToList();
        }

        /// <summary>
        /// A row of the list goes into the selected set and the selected list while it is picked.
        /// </summary>
        private IInteractiveUserVM Pickable(ISelectableUserDecorator row)
        {
            row.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName != nameof(IListItemPick.IsSelected))
                    return;
                if (row.IsSelected)
                {
                    _dicSelectedUsers[row.Id] = row;
                    _selectedMemberItemsVM.FeedWith(new[] { row });
                }
                else
                {
                    _dicSelectedUsers.Remove(row.Id);
                    _selectedMemberItemsVM.Remove(row.Id);
                }
                _confirmCommand?.RaiseCanExecuteChanged();
            };
            return row;
        }

        /// <summary>
        /// A user removed from the selected list is no longer picked in the list.
        /// </summary>
        private void OnSelectedUserListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (IUserVM removed in e.OldItems ?? new IUserVM[0])
                foreach (var row in _spaceUsers.Concat(_externalUserListVM.MemberListCollection).Where(row => row.Id == removed.Id && row.IsSelected).ToList())
                    row.IsSelected = false;
        }

        /// <summary>
        /// A fixed user of the selected list gets the factory set's row, which neither removes nor
        /// picks: unavailable, a click on it hands the fixed and selected users the plain policy.
        /// </summary>
        public IUserVM pickerSelectedMemberListBoxAction(InteractiveUser user)
        {
            return _dicFixedSelectedUsers[user.ID] = _userVMFactorySet.CreateAs(new[] { user }).Single();
        }
    }
}
