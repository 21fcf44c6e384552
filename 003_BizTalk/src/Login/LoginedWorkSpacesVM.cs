/*
 * Lists the workspaces reachable after an identification is verified, grouped under that
 * identification. The constructor asks the sign-in service for them and wraps each one in a
 * WorkspaceEntity. Selecting a workspace hands it to the delegate, verifying another
 * identification pops to the first page, and unlinking removes the group and tells the delegate to
 * forget it.
 */
using System;
using System.Linq;
using System.Windows.Input;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using System.Collections.ObjectModel;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginedWorkSpacesVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private readonly ObservableCollection<IdentifyVerificationItemsModel> _identifyVerificationItems;
        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _loaded;
        private RelayCommand _verifyOtherIdCommand;
        private RelayCommand<WorkSpaceItemModel> _selectWorkSpaceItemCommand;
        private RelayCommand<IdentifyVerificationItemsModel> _unlinkIdentifyVerificationCommand;

        /// <summary>
        /// The verified identification and the workspaces the sign-in service keeps for it.
        /// </summary>
        public LoginedWorkSpacesVM(ILoginViewDelegate loginDelegate, IIdentificationEntity identification)
        {
            _loginDelegate = loginDelegate;
            // An unknown type string leaves type at its default, LoginType.Email, since TryParse
            // sets the out value to default on failure.
            Enum.TryParse(identification.Type, out LoginType type);
            // A single group is created and flagged as resettable, so the unlink command is
            // enabled for it.
            _identifyVerificationItems = new ObservableCollection<IdentifyVerificationItemsModel>
            {
                new IdentifyVerificationItemsModel(type, identification.Value, SignIn.SignInService.Instance.GetWorkspaces(identification.Type, identification.Value).Select(w => new WorkSpaceItemModel(new WorkspaceEntity(identification, w.Id, w.Name))), true)
            };
        }

        public ObservableCollection<IdentifyVerificationItemsModel> IdentifyVerificationItems => _identifyVerificationItems;

        public ICommand VerifyOtherIdCommand => _verifyOtherIdCommand ?? (_verifyOtherIdCommand = new RelayCommand(() => _loginDelegate.VerifyOtherIdentifyVerification()));

        public ICommand SelectWorkSpaceItemCommand => _selectWorkSpaceItemCommand ?? (_selectWorkSpaceItemCommand = new RelayCommand<WorkSpaceItemModel>(item => _loginDelegate.SelectWorkSpace(item.WorkspaceEntity)));

        /// <summary>
        /// Forgets the identification; its workspaces leave the list.
        /// </summary>
        public ICommand UnlinkIdentifyVerificationCommand => _unlinkIdentifyVerificationCommand ?? (_unlinkIdentifyVerificationCommand = new RelayCommand<IdentifyVerificationItemsModel>(item =>
        {
            // The group leaves the list first; NewLoginVM then forgets it only if it is the
            // current identification, and otherwise nothing more happens.
            _identifyVerificationItems.Remove(item);
            _loginDelegate.ResetIdentifyVerification(item.IdentifyVerificationValue);
        }, item => item != null && item.IsAllowResendAndReset));
    }
}
