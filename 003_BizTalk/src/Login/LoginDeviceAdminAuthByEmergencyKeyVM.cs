/*
 * Page state for signing a device in with an emergency key: the step shown, the recovery key text
 * and two recovery-key file fields, the administrators asked, a network error page, and
 * subscriptions. Back cancels the emergency request through the delegate; logout goes through the
 * device menu command.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginDeviceAdminAuthByEmergencyKeyVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private string _recoveryKey_PngFile;
        private string _recoveryKey_TxtFile;
        private bool _isRequestApproved;
        /// <summary>
        /// Gathers subscriptions so that one Dispose call releases them all.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        private AuthByEmergencyKeyState _viewState;
        private string _titleMessage;
        private string _issueDate;
        private string _recoveryKey;
        private IReadOnlyList<long> _requestUserIds;
        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _isNetworkError;
        private IDisposable _disposableRxSetTitleMessage;
        private ICommand _onPreviousPageCommand;
        private ICommand _onLogoutCommand;
        private ICommand _onRequestAnotherMemberCommand;
        private ICommand _onAddRequestMemberCommand;
        private ICommand _onDoAnotherWayCommand;
        private ICommand _copyRecoveryKeyCommand;
        private ICommand _onRestoreKeyDetailCommand;
        private ICommand _reissueRecoveryKeyCommand;
        private bool _canExecute_CompleteConfirmCommand;
        private RelayCommand _onCompleteConfirmCommand;

        public LoginDeviceAdminAuthByEmergencyKeyVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
        }

        /// <summary>
        /// Back goes through CancelAdminEmergencyRecoveryRequest, which NewLoginVM answers with a
        /// pop.
        /// </summary>
        public ICommand OnPreviousPageCommand => _onPreviousPageCommand ?? (_onPreviousPageCommand = new RelayCommand(() => _loginDelegate.CancelAdminEmergencyRecoveryRequest()));

        /// <summary>
        /// Sends "logout"; NewLoginVM has no case for it, so its default branch forgets the
        /// identification and returns to the first page.
        /// </summary>
        public ICommand OnLogoutCommand => _onLogoutCommand ?? (_onLogoutCommand = new RelayCommand(() => _loginDelegate.DeviceAuthenticationMoreMenuCommand(UserContext, DeviceAuthActionType.LOGOUT_COMMAND.GetCommandName())));
    }
}
