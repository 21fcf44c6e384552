/*
 * Page that waits for an administrator to approve the device: its state, the workspace name and a
 * network error page. Back pops the page, and cancelling calls CancelRequestRecovery, which
 * NewLoginVM also answers with a pop.
 */
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;

namespace BizTalk.Login
{
    public class LoginDeviceAuthenticationAdminVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private AdminAuthenticationState _viewState;
        private string _spaceName;
        private NetworkErrorPageVM _networkErrorPageVM;
        private ICommand _previousPageCommand;
        private ICommand _onCancelRequestCommand;
        private ICommand _onConfirmCommand;

        public LoginDeviceAuthenticationAdminVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
        }

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));

        public ICommand OnCancelRequestCommand => _onCancelRequestCommand ?? (_onCancelRequestCommand = new RelayCommand(() => _loginDelegate.CancelRequestRecovery()));
    }
}
