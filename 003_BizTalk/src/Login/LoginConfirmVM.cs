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
        }
    }
}
