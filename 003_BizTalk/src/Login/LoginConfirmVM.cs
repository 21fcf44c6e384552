/*
 * Drives the page where the code sent for an identification is typed into six boxes bound to
 * VerificationCode. Confirm joins the boxes, locks the inputs and hands the code to the login
 * delegate. Its callback unlocks them and, on failure, empties the boxes and shows the message.
 * Resend asks for a new code and sets the page to Wait or Failed. Two timers with their start
 * times, a remaining time and resend seconds are kept as fields too.
 */
using System;
using System.Timers;
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginConfirmVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;

        private readonly string _identifyVerificationType;
        private readonly string _identifyVerificationValue;

        private Timer _expireVerificationCodeTimer;
        private DateTime _verificationCodeDefaultTime;

        private Timer _allowResendTimer;
        private DateTime _resendDefaultTime;

        private IToastConfig _toastConfig;
        private string _verificationErrorMessage;
        private TimeSpan _remainingTime;

        private int _resendVerificationCodeRemainingSeconds;

        /// <summary>
        /// Unset slots are null, and string.Concat treats null as empty, so
        /// ["1","2",null,null,null,null] joins to "12".
        /// </summary>
        private readonly string[] _verificationCode;

        private ConfirmViewState _viewState;

        private bool _isEnableInputControls;

        private bool _isFirstPincodeFocus;

        private ICommand _loadedCommand;
        private RelayCommand _verificationConfirmCommand;
        private ICommand _previousPageCommand;
        private ICommand _resendVerificationCodeCommand;
        private ICommand _onGotKeyboardFocusCommand;

        public LoginConfirmVM(ILoginViewDelegate loginDelegate, string identifyVerificationType, string identifyVerificationValue)
        {
            _loginDelegate = loginDelegate;
            _identifyVerificationType = identifyVerificationType;
            _identifyVerificationValue = identifyVerificationValue;
            _verificationCode = new string[6];
            _isEnableInputControls = true;
        }

        /// <summary>
        /// The digits of the code typed so far, one a box.
        /// </summary>
        public string[] VerificationCode => _verificationCode;

        public ConfirmViewState ViewState => _viewState;

        public string VerificationErrorMessage => _verificationErrorMessage;

        public bool IsEnableInputControls => _isEnableInputControls;

        /// <summary>
        /// Sends the typed code; a code that is not confirmed shows why and empties the boxes.
        /// </summary>
        public ICommand VerificationConfirmCommand => _verificationConfirmCommand ?? (_verificationConfirmCommand = new RelayCommand(() =>
        {
            SetEnableInputControls(false);
            // On success NewLoginVM has already pushed the workspace list before this callback
            // runs, so only the unlock is needed here.
            _loginDelegate.IdentifyVerificationConfirm(_identifyVerificationType, _identifyVerificationValue, string.Concat(_verificationCode), result =>
            {
                SetEnableInputControls(true);
                if (result.IsSuccess)
                    return;

                // The readonly array the view binds to is emptied in place; changing its elements
                // raises nothing, which is why the raise follows.
                Array.Clear(_verificationCode, 0, _verificationCode.Length);
                RaisePropertyChanged(nameof(VerificationCode));
                SetViewState(ConfirmViewState.Failed, result.Message);
            });
        }, () => _isEnableInputControls));

        public ICommand ResendVerificationCodeCommand => _resendVerificationCodeCommand ?? (_resendVerificationCodeCommand = new RelayCommand(() =>
            _loginDelegate.ResendVerificationCode(_identifyVerificationType, _identifyVerificationValue, result =>
            {
                // A successful resend clears an earlier error message along with the Failed state.
                if (result.IsSuccess)
                    SetViewState(ConfirmViewState.Wait, null);
                else
                    SetViewState(ConfirmViewState.Failed, result.Message);
            })));

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));

        /// <summary>
        /// Both values are set before either is raised, so a binding reacting to one already sees
        /// the other.
        /// </summary>
        private void SetViewState(ConfirmViewState viewState, string errorMessage)
        {
            _viewState = viewState;
            _verificationErrorMessage = errorMessage;
            RaisePropertyChanged(nameof(ViewState));
            RaisePropertyChanged(nameof(VerificationErrorMessage));
        }

        private void SetEnableInputControls(bool enable)
        {
            _isEnableInputControls = enable;
            RaisePropertyChanged(nameof(IsEnableInputControls));
            // The confirm guard reads _isEnableInputControls, so the command's CanExecuteChanged
            // is raised to refresh the button.
            _verificationConfirmCommand?.RaiseCanExecuteChanged();
        }
    }
}
