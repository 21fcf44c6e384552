using System;
using System.Windows.Input;
using BizTalk.Core.Model.Entity;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class OrgTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly string _defaultOrgUrl;
        private readonly ILoginViewDelegate _loginDelegate;
        
        private string _organizationURL;
        /// <summary>
        /// The last address that the sign-in service said no organization signs in at.
        /// </summary>
        private string _refusedOrganizationURL;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;

        /// <summary>
        /// The program's organization signs in at defaultOrgUrl; the sign-in service is told so.
        /// </summary>
        public OrgTypeVM(ILoginViewDelegate loginDelegate, string defaultOrgUrl)
        {
            // The default address is given to the sign-in service when this view model is made,
            // before any input.
            SignIn.SignInService.Instance.AddOrganizationLoginUrl(defaultOrgUrl);
            _loginDelegate = loginDelegate;
            _defaultOrgUrl = defaultOrgUrl;
            _inputEnabled = true;
        }

        public string Title => "로그인 주소로 로그인";
        public string SubTitle => "조직의 로그인 주소를 입력해 주세요.";
        /// <summary>
        /// The hint shows the program's own sign-in address.
        /// </summary>
        public string InputHint => _defaultOrgUrl;
        public string SwitchText => "이메일과 로그인 주소로 로그인";
        public string ConfirmText => "다음";
        public LoginType NextSwitchableType => LoginType.EmailnUrl;

        public string InputField
        {
            get => _organizationURL;
            set
            {
                if (!SetProperty(ref _organizationURL, value))
                    return;

                RaisePropertyChanged(nameof(IsInvalidInput));
                _confirmCommand?.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Typed text that is not an absolute http or https address, or the address that was
        /// refused.
        /// </summary>
        public bool IsInvalidInput => !string.IsNullOrEmpty(_organizationURL) && (!IsOrganizationUrl(_organizationURL) || _organizationURL == _refusedOrganizationURL);

        public bool InputEnabled => _inputEnabled;

        /// <summary>
        /// Checks that an organization signs in at the address; when one does, its workspace is
        /// the one to sign in to; a refused address is shown as invalid.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand(() =>
        {
            // The trimmed copy is what is checked and what becomes the identification.
            string organizationURL = _organizationURL.Trim();
            SetInputEnabled(false);
            _loginDelegate.ConfirmOrganizationURL(organizationURL, result =>
            {
                if (result.IsSuccess)
                    _loginDelegate.SelectWorkSpace(new IdentificationEntity(LoginType.URL.ToString(), organizationURL));
                else
                    _refusedOrganizationURL = _organizationURL;
                // Raised so a refused address shows as invalid at once.
                RaisePropertyChanged(nameof(IsInvalidInput));
                SetInputEnabled(true);
            });
        }, () => _inputEnabled && !string.IsNullOrEmpty(_organizationURL) && !IsInvalidInput));

        /// <summary>
        /// Accepts only absolute http or https addresses after trimming. Relative text and other
        /// schemes, such as ftp, are invalid.
        /// </summary>
        private static bool IsOrganizationUrl(string text)
        {
            return Uri.TryCreate(text.Trim(), UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void SetInputEnabled(bool enabled)
        {
            _inputEnabled = enabled;
            RaisePropertyChanged(nameof(InputEnabled));
            _confirmCommand?.RaiseCanExecuteChanged();
        }
    }
}
