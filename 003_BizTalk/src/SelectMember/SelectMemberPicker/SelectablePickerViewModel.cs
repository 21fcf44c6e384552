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
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// The member picker: it lists the members of the signed-in user's workspace to pick and those
    /// picked, and on confirm starts a conversation of them and the signed-in user, then opens its
    /// window.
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
        private RelayCommand _confirmCommand;

        public SelectablePickerViewModel(IUserContext userContext)
        {
            _userContext = userContext;
            _userVMFactorySet = SelectablePickerUserVMFactorySet.Create(this, _dicFixedSelectedUsers, _dicSelectedUsers);
            var pickRows = new SelectableUserDecoratorFactory(new InteractiveUserVMFactory(userContext), isSelectable: true, isRemovable: false, isAvailable: true);
            _spaceUsers = new MemberListCollectionVM<IListItemPick>(userContext, new DelegateInteractiveUserVMFactory(id => id == userContext.UserId ? null : pickRows.CreateUser(new InteractiveUser(id)) as IInteractiveUserVM), null);
            _spaceUserListVM = new SelectableSpaceUserListVM(_spaceUsers);
            _selectedMemberItemsVM = new SelectedMemberItemsVM(this);
            Disposables.Add(_spaceUserListVM);
            Disposables.Add(_selectedMemberItemsVM);
            _spaceUserListVM.InitialLoad(userContext.SpaceId);
        }

        public SelectableSpaceUserListVM SpaceUserListVM => _spaceUserListVM;

        public SelectedMemberItemsVM SelectedMemberItemsVM => _selectedMemberItemsVM;

        /// <summary>
        /// Starts the conversation of the members picked; it can run once one is picked.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand(Confirm, () => _spaceUsers.HasPickableSelected));

        private async void Confirm()
        {
            var useCase = new TalkConversationCreateUseCase(_userContext, _spaceUsers.Where(row => row.IsSelected).Select(row => row.Id));
            if (!(await useCase.ExecuteAsync()).IsSuccess)
                return;

            GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, _userContext);
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationWindow(new ConversationModel(_userContext, useCase.ConversationId, useCase.Type)));
            CloseWindows();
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
