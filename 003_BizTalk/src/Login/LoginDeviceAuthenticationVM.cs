/*
 * State of the device authentication page: an expiry timer and time, the workspace name, the page
 * state, whether resend is enabled, three button visibilities, and the user. Its four menu
 * commands each send one DeviceAuthActionType's command name to the delegate, which maps it back
 * to an action to choose the next page.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using BizTalk.MVVM;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Resources.Controls;

namespace BizTalk.Login
{
    public class LoginDeviceAuthenticationVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private DispatcherTimer _expiredTimer;
        private TimeSpan _expiredTime;
        private string _spaceName;
        private AuthenticationState _viewState;
        private bool _resendButtonEnable;

        private Visibility _restoreKeyButtonVisibility;
        private Visibility _requestAdminButtonVisibility;
        private Visibility _lostRecoveryKeyButtonVisibility;
        private IUserEntity _userEntity;
        private NetworkErrorPageVM _networkErrorPageVM;
        private ICommand _onResendAuthMessageCommand;
        private ICommand _onRequestToAdminCommand;
        private ICommand _onRequestRecoveryKeyCommand;
        private ICommand _onLostRecoveryKeyCommand;
        private ICommand _onLogoutCommand;

        public LoginDeviceAuthenticationVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
        }

        /// <summary>
        /// Example: this sends "request_admin", which NewLoginVM maps back and answers by pushing
        /// the administrator approval page.
        /// </summary>
        public ICommand OnRequestToAdminCommand => _onRequestToAdminCommand ?? (_onRequestToAdminCommand = new RelayCommand(() => MoreMenu(DeviceAuthActionType.REQUEST_ADMIN_COMMAND)));

        public ICommand OnRequestRecoveryKeyCommand => _onRequestRecoveryKeyCommand ?? (_onRequestRecoveryKeyCommand = new RelayCommand(() => MoreMenu(DeviceAuthActionType.ADMIN_AUTH_BY_RECOVERY_KEY_COMMAND)));

        public ICommand OnLostRecoveryKeyCommand => _onLostRecoveryKeyCommand ?? (_onLostRecoveryKeyCommand = new RelayCommand(() => MoreMenu(DeviceAuthActionType.ADMIN_AUTH_BY_EMERGENCY_KEY_COMMAND)));

        /// <summary>
        /// "logout" has no case of its own in NewLoginVM, so it falls to the default branch and
        /// signs out of the identification.
        /// </summary>
        public ICommand OnLogoutCommand => _onLogoutCommand ?? (_onLogoutCommand = new RelayCommand(() => MoreMenu(DeviceAuthActionType.LOGOUT_COMMAND)));

        private void MoreMenu(DeviceAuthActionType actionType)
        {
            // The enum becomes its description here and is turned back into the enum by
            // NewLoginVM.
            _loginDelegate.DeviceAuthenticationMoreMenuCommand(UserContext, actionType.GetCommandName());
        }
    }
}
