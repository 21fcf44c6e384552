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
    }
}
