/*
 * The plain-email way of signing in. The typed address is judged each time IsInvalidInput is read.
 * Confirm sends it as an Email verification request and keeps the input and button disabled until
 * the delegate's callback.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class EmailTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly ILoginViewDelegate _loginDelegate;
        private string _verificationEmail;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;

        public EmailTypeVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
            _inputEnabled = true;
        }

        /// <summary>
        /// Fixed Korean texts for this way; the next way offered is the organization address.
        /// </summary>
        public string Title => "이메일로 로그인";
        public string SubTitle => "인증번호를 받을 이메일 주소를 입력해 주세요.";
        public string InputHint => "이메일 주소";
        public string SwitchText => "로그인 주소로 로그인";
        public string ConfirmText => "인증번호 받기";
        public LoginType NextSwitchableType => LoginType.URL;

        public string InputField
        {
            get => _verificationEmail;
            set
            {
                if (!SetProperty(ref _verificationEmail, value))
                    return;

                // IsInvalidInput is computed, so its change is raised by hand with every edit.
                RaisePropertyChanged(nameof(IsInvalidInput));
                // Re-queries the button; empty or invalid text, or a request in flight, keeps it
                // disabled.
                _confirmCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Typed text that is not an email address; nothing typed is not yet invalid.
        /// </summary>
        public bool IsInvalidInput => !string.IsNullOrEmpty(_verificationEmail) && !Regex.IsMatch(_verificationEmail.Trim(), GeneralPatternStr.Email);

        public bool InputEnabled => _inputEnabled;

        /// <summary>
        /// Asks for a verification code sent to the address; the input is locked until the answer
        /// comes.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand(() =>
        {
            SetInputEnabled(false);
            _loginDelegate.IdentifyVerificationInitAsync(LoginType.Email.ToString(), _verificationEmail.Trim(), result => SetInputEnabled(true));
        }, () => _inputEnabled && !string.IsNullOrEmpty(_verificationEmail) && !IsInvalidInput));

        private void SetInputEnabled(bool enabled)
        {
            _inputEnabled = enabled;
            RaisePropertyChanged(nameof(InputEnabled));
            _confirmCommand?.RaiseCanExecuteChanged();
        }
    }
}
