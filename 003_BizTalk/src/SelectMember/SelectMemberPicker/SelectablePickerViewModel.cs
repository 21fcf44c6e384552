using BizTalk.Core.Model;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Conversation;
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
using System.Windows.Input;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// The member picker: it lists the members of the signed-in user's workspace to pick and those
    /// picked, and on confirm starts a conversation of them and the signed-in user, then opens its
    /// window; opened for a conversation, it invites them to it instead.
    /// </summary>
    public class SelectablePickerViewModel : BaseWindowViewModel, IMemberPickerDelegate
    {
        private readonly IUserContext _userContext;
        private readonly IDictionary<long, IUserVM> _dicFixedSelectedUsers = new Dictionary<long, IUserVM>();
        private readonly IDictionary<long, IUserVM> _dicSelectedUsers = new Dictionary<long, IUserVM>();
        private readonly SelectablePickerUserVMFactorySet _userVMFactorySet;
        private readonly MemberListCollectionVM<IListItemPick> _spaceUsers;
        private readonly SelectableSpaceUserListVM _spaceUserListVM;
        private readonly SelectedMemberItemsVM _selectedMemberItemsVM;
        private readonly IConversationModel _conversationModel;
        private RelayCommand _confirmCommand;

        public SelectablePickerViewModel(IUserContext userContext, IConversationModel conversationModel = null)
        {
            _userContext = userContext;
            _conversationModel = conversationModel;
            _userVMFactorySet = SelectablePickerUserVMFactorySet.Create(this, _dicFixedSelectedUsers, _dicSelectedUsers);
            var pickRows = new SelectableUserDecoratorFactory(new InteractiveUserVMFactory(userContext), isSelectable: true, isRemovable: false, isAvailable: true);
            _spaceUsers = new MemberListCollectionVM<IListItemPick>(userContext, new DelegateInteractiveUserVMFactory(id => id == userContext.UserId ? null : Pickable(pickRows.CreateUser(new InteractiveUser(id)) as ISelectableUserDecorator)), null);
            _spaceUserListVM = new SelectableSpaceUserListVM(_spaceUsers);
            _selectedMemberItemsVM = new SelectedMemberItemsVM(this);
            ((INotifyCollectionChanged)_selectedMemberItemsVM.SelectedUserList).CollectionChanged += OnSelectedUserListChanged;
            Disposables.Add(_spaceUserListVM);
            Disposables.Add(_selectedMemberItemsVM);
            _spaceUserListVM.InitialLoad(userContext.SpaceId);
        }

        public SelectableSpaceUserListVM SpaceUserListVM => _spaceUserListVM;

        public SelectedMemberItemsVM SelectedMemberItemsVM => _selectedMemberItemsVM;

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
                foreach (var row in _spaceUsers.Where(row => row.Id == removed.Id && row.IsSelected).ToList())
                    row.IsSelected = false;
        }

        /// <summary>
        /// A user of the selected list gets the factory set's row, which neither removes nor picks.
        /// </summary>
        public IUserVM pickerSelectedMemberListBoxAction(InteractiveUser user)
        {
            return new SelectableUserDecoratorFactory(new InteractiveUserVMFactory(_userContext), isSelectable: false, isRemovable: false, isAvailable: true).CreateUser(user);
        }
    }
}
