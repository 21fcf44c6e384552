/*
 * The organization-email way of signing in. The typed address is checked against the shared email
 * pattern on each change and, on confirm, sent as an EmailnUrl verification request. While the
 * request runs, the input and the confirm command are disabled; the delegate's callback turns them
 * back on whatever the result.
 */
using System.Text.RegularExpressions;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class EmailAndOrgTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly ILoginViewDelegate _loginDelegate;

        private string _inputField;
        private bool _isInvalidInput;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;

        public EmailAndOrgTypeVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
            _inputEnabled = true;
        }

        /// <summary>
        /// Fixed Korean texts that this way shows on the shared login page.
        /// </summary>
        public string Title => "조직 이메일로 로그인";
        public string SubTitle => "조직에서 쓰는 이메일 주소를 입력해 주세요.";
        public string InputHint => "조직 이메일 주소";
        public string SwitchText => "이메일로 로그인";
        public string ConfirmText => "인증번호 받기";
        /// <summary>
        /// Switching from here returns to plain email.
        /// </summary>
        public LoginType NextSwitchableType => LoginType.Email;

        public string InputField
        {
            get => _inputField;
            set
            {
                if (!SetProperty(ref _inputField, value))
                    return;

                _isInvalidInput = !string.IsNullOrEmpty(value) && !Regex.IsMatch(value.Trim(), GeneralPatternStr.Email);
                RaisePropertyChanged(nameof(IsInvalidInput));
                _confirmCommand?.RaiseCanExecuteChanged();
            }
        }

        public bool IsInvalidInput => _isInvalidInput;

        public bool InputEnabled => _inputEnabled;

        /// <summary>
        /// Asks for a verification code sent to the organization's address of the user.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand(() =>
        {
            // The button stays disabled until the reply comes.
            SetInputEnabled(false);
            _loginDelegate.IdentifyVerificationInitAsync(LoginType.EmailnUrl.ToString(), _inputField.Trim(), result => SetInputEnabled(true));
        }, () => _inputEnabled && !string.IsNullOrEmpty(_inputField) && !_isInvalidInput));

        private void SetInputEnabled(bool enabled)
        {
            _inputEnabled = enabled;
            RaisePropertyChanged(nameof(InputEnabled));
            _confirmCommand?.RaiseCanExecuteChanged();
        }
    }
}
