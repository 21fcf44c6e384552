using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using log4net;
using BizTalk.MVVM;
using BizTalk.Behavior;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Accounts;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using GalaSoft.MvvmLight.Command;
using BizTalk.Core.Profile.Context.User;
using EpBase;
using BizTalk.Main;

namespace BizTalk.Login
{
    /// <summary>
    /// Drives the sign-in window. Each page is a view model on _viewModelStack, and the pages call
    /// back through ILoginViewDelegate.
    /// </summary>
    public class NewLoginVM : BaseWindowViewModel, INotifyPropertyChanged, ILoginViewDelegate, ILoginViewTitleBarDelegate, IToastableVM
    {
        private ILog _log;
        
        private CreateSpaceInfo _spaceInfo;
        private IIdentificationEntity _currentIdentification;
        private TalkLoginUseCase _loginUseCase;
        private TalkIdenfityVerificationInitUseCase _idenfityVerificationInitUseCase;
        private TalkCheckOrganizationLoginURLUseCase _talkCheckOrganizationLoginURLUseCase;
        private TalkIdentifyVerificationConfirmUseCase _identifyVerificationConfirmUseCase;
        private readonly List<TalkUseCase> _loadIdentifyVerificationUseCases;
        private TalkSaveCurrentLoginTokensUseCase _saveCurrentLoginTokensUseCase;
        private TalkSpaceInitUseCase _spaceInitUseCase;
        private TalkUseCase_Activate_WorkSpace _talkUseCase_Activate_WorkSpace;

        private bool _isAppStartup;

        private LoginDeviceAuthenticationVM _loginDeviceAuthVM;

        private IdentifyVerificationTokenMigration _identifyVerificationMigration;

        private IToastConfig _toastConfig;

        private readonly ViewModelStack _viewModelStack;

        private CloseState _windowClose;

        private string _windowTitle;

        private bool _isLoading;
        private bool _bUploadEmergencyKeyComplete;

        private RelayCommand<string> _customSchemeCommand;

        private MainWindowVM _mainWindowVM;

        /// <summary>
        /// isAppStartup tells that the program starts with this window, so closing it without
        /// signing in ends the program, and signing in opens the main window in its place.
        /// </summary>
        public NewLoginVM(bool isAppStartup)
        {
            _log = LogManager.GetLogger(typeof(NewLoginVM));
            _isAppStartup = isAppStartup;
            _loadIdentifyVerificationUseCases = new List<TalkUseCase>();
            _identifyVerificationMigration = new IdentifyVerificationTokenMigration();
            _viewModelStack = new ViewModelStack();
            // The email page is the stack's root. PopToRoot returns there.
            _viewModelStack.Push(new LoginEmailVM(this));
        }

        public ViewModelStack ViewModelStack => _viewModelStack;

        public string WindowTitle => _windowTitle;

        /// <summary>
        /// The workspace signed in to or created; null until then.
        /// </summary>
        public CreateSpaceInfo SpaceInfo => _spaceInfo;

        public bool IsLoading => _isLoading;

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// The signed-in user's main window view model; null until the sign-in succeeds.
        /// </summary>
        internal MainWindowVM MainWindowVM => _mainWindowVM;

        /// <summary>
        /// Reads the workspace sign-in page's answer, a custom-scheme address carrying the user id,
        /// workspace id and tokens, and signs in with it.
        /// </summary>
        public ICommand CustomSchemeCommand => _customSchemeCommand ?? (_customSchemeCommand = new RelayCommand<string>(url =>
        {
            // Expiry values are DateTime ticks, and values are unescaped before use. A missing key
            // throws KeyNotFoundException, and a number that does not parse throws
            // FormatException.
            var query = new Uri(url).Query.TrimStart('?').Split('&').Select(part => part.Split('=')).ToDictionary(part => part[0], part => Uri.UnescapeDataString(part[1]));
            SuccessSpaceAuthentication(long.Parse(query["userId"]), long.Parse(query["spaceId"]), _currentIdentification, false,
                query["accessToken"], new DateTime(long.Parse(query["accessTokenExpire"])), query["refreshToken"], new DateTime(long.Parse(query["refreshTokenExpire"])));
        }));

        /// <summary>
        /// Runs the use case with the loading view shown and hands its result on. A result that
        /// comes after the verification was reset is dropped.
        /// </summary>
        private async void Run(TalkUseCase useCase, Action<Result> completion)
        {
            // Use cases under way are tracked here. ResetAllIdentifyVerification clears the list,
            // so Remove then fails and the late result is dropped without calling completion.
            _loadIdentifyVerificationUseCases.Add(useCase);
            SetLoadingView(true);
            Result result = await useCase.ExecuteAsync();
            if (!_loadIdentifyVerificationUseCases.Remove(useCase))
                return;

            // The loading view stays up while any use case still runs. With two running and one
            // finished, Count is 1, so it stays.
            SetLoadingView(_loadIdentifyVerificationUseCases.Count > 0);
            if (!result.IsSuccess)
                _log.Info(result.Message);
            completion?.Invoke(result);
        }

        public void IdentifyVerificationInitAsync(string type, string value, Action<Result> handler)
        {
            // Kept in a field, and replaced by a later call or by ResendVerificationCode.
            _idenfityVerificationInitUseCase = new TalkIdenfityVerificationInitUseCase(type, value);
            Run(_idenfityVerificationInitUseCase, result =>
            {
                // The confirm page is pushed before the handler runs, so the handler sees the new
                // page.
                if (result.IsSuccess)
                    _viewModelStack.Push(new LoginConfirmVM(this, type, value));
                handler?.Invoke(result);
            });
        }

        public void ConfirmOrganizationURL(string organizationURL, Action<Result> handler)
        {
            _talkCheckOrganizationLoginURLUseCase = new TalkCheckOrganizationLoginURLUseCase(organizationURL);
            Run(_talkCheckOrganizationLoginURLUseCase, handler);
        }

        public void IdentifyVerificationConfirm(string type, string value, string code, Action<Result> completion)
        {
            // A local copy, so the result reads Identification from this call's use case even if
            // another confirm replaced the field.
            var useCase = new TalkIdentifyVerificationConfirmUseCase(type, value, code);
            _identifyVerificationConfirmUseCase = useCase;
            Run(useCase, result =>
            {
                if (result.IsSuccess)
                {
                    _currentIdentification = useCase.Identification;
                    _viewModelStack.Push(new LoginedWorkSpacesVM(this, _currentIdentification));
                }
                completion?.Invoke(result);
            });
        }

        /// <summary>
        /// Checks again that the current identification is verified.
        /// </summary>
        public void IdentifyVerificationReload(Action<Result> completion)
        {
            // Without an identification the check fails at once and nothing runs.
            if (_currentIdentification == null)
            {
                completion?.Invoke(Result.Fail("No identification is verified."));
                return;
            }

            _loginUseCase = new TalkLoginUseCase(_currentIdentification);
            Run(_loginUseCase, result =>
            {
                // A failed check drops the identification.
                if (!result.IsSuccess)
                    _currentIdentification = null;
                completion?.Invoke(result);
            });
        }

        public void ResendVerificationCode(string type, string value, Action<Result> completion)
        {
            _idenfityVerificationInitUseCase = new TalkIdenfityVerificationInitUseCase(type, value);
            Run(_idenfityVerificationInitUseCase, completion);
        }

        /// <summary>
        /// Forgets the identification with this value; when it is the current one, the login
        /// starts over.
        /// </summary>
        public void ResetIdentifyVerification(string identifyVerificationValue)
        {
            // Only the current identification is forgotten; other values are ignored.
            if (_currentIdentification == null || _currentIdentification.Value != identifyVerificationValue)
                return;

            // Forgotten before ResetAllIdentifyVerification, which sets _currentIdentification to
            // null.
            SignIn.SignInService.Instance.Forget(_currentIdentification.Type, _currentIdentification.Value);
            ResetAllIdentifyVerification();
        }

        /// <summary>
        /// Drops the current identification and the requests under way, and goes back to the
        /// first page.
        /// </summary>
        public void ResetAllIdentifyVerification()
        {
            _currentIdentification = null;
            // Results of requests still under way will now be dropped by Run.
            _loadIdentifyVerificationUseCases.Clear();
            SetLoadingView(false);
            _viewModelStack.PopToRoot();
        }

        public void VerifyOtherIdentifyVerification()
        {
            // Unlike a reset, this keeps the current identification.
            _viewModelStack.PopToRoot();
        }

        /// <summary>
        /// Goes on to sign in to the workspace the identification reaches.
        /// </summary>
        public void SelectWorkSpace(IIdentificationEntity identification)
        {
            // Recorded so that the workspace sign-in answer in CustomSchemeCommand is tied to it.
            _currentIdentification = identification;
            _viewModelStack.Push(new SpaceLoginVM(this, identification));
        }

        /// <summary>
        /// The workspace sign-in succeeded: its tokens are kept and the user is signed in.
        /// </summary>
        public void SuccessSpaceAuthentication(long userId, long spaceId, IIdentificationEntity identification, bool isAutoLogin, string accessToken, DateTime accessTokenExpire, string refreshToken, DateTime refreshTokenExpire)
        {
            _currentIdentification = identification;
            // The answer carries no name, so SpaceName is carried over from the earlier _spaceInfo
            // and is null if there was none. Expiry times are stored as ticks.
            _spaceInfo = new CreateSpaceInfo
            {
                UserId = userId,
                SpaceId = spaceId,
                SpaceName = _spaceInfo?.SpaceName,
                AccessToken = accessToken,
                AccessTokenExpire = accessTokenExpire.Ticks,
                RefreshToken = refreshToken,
                RefreshTokenExpire = refreshTokenExpire.Ticks
            };
            SignedIn();
        }

        /// <summary>
        /// The program keeps the signed-in user and makes the main window's view model; a program
        /// that starts with this window opens the main window before this one closes, so it runs on.
        /// </summary>
        private void SignedIn()
        {
            // App.SignIn makes the main view model. It must run before the window closes.
            var app = (App)System.Windows.Application.Current;
            _mainWindowVM = app.SignIn(_spaceInfo.UserId, _spaceInfo.SpaceId);
            // The main window opens before this one closes, so Window_OnClosed does not end the
            // program.
            if (_isAppStartup)
                app.ShowMainWindow(_mainWindowVM);
            // Sets CloseWithTrue before closing, so Window_OnClosed sees a successful sign-in.
            WindowCloseState(CloseState.CloseWithTrue);
        }

        public void OnPreviousView()
        {
            _viewModelStack.Pop();
        }

        public void CancelRequestRecovery()
        {
            OnPreviousView();
        }

        /// <summary>
        /// The device page's menu, named by the descriptions of DeviceAuthActionType: an
        /// administrator's approval, the recovery key or the emergency key; anything else signs
        /// out of the identification.
        /// </summary>
        public void DeviceAuthenticationMoreMenuCommand(IUserContext userContenxt, string type)
        {
            _log.Info($"Device authentication menu: {type}");
            // An unknown name gives null and falls to the default branch, which signs out.
            switch (DeviceAuthActionTypeExtensions.FromCommandName(type))
            {
                case DeviceAuthActionType.REQUEST_ADMIN_COMMAND:
                    _viewModelStack.Push(new LoginDeviceAuthenticationAdminVM(this));
                    break;
                case DeviceAuthActionType.ADMIN_AUTH_BY_RECOVERY_KEY_COMMAND:
                    _viewModelStack.Push(new LoginDeviceAdminAuthByRecoveryKeyVM(this));
                    break;
                case DeviceAuthActionType.ADMIN_AUTH_BY_EMERGENCY_KEY_COMMAND:
                    _viewModelStack.Push(new LoginDeviceAdminAuthByEmergencyKeyVM(this));
                    break;
                default:
                    LogoutOnWindowTitleBar();
                    break;
            }
        }

        public void OnComplete_RestoreUserKeyBySpaceMasterPassword()
        {
            WindowCloseState(CloseState.CloseWithTrue);
        }

        public void OnComplete_RestoreUserKeyBySpacePrivateKey()
        {
            WindowCloseState(CloseState.CloseWithTrue);
        }

        /// <summary>
        /// The recovery request went to these administrators; the page waits for their answer.
        /// </summary>
        public void AddAdminRecoveryMember(IEnumerable<long> userIdList)
        {
            // Ids are logged comma-separated, so {3, 7} logs "3,7".
            _log.Info($"Recovery requested from {string.Join(",", userIdList)}");
            _viewModelStack.Push(new LoginDeviceAuthenticationAdminVM(this));
        }

        public void CreateWorkSpace()
        {
            _viewModelStack.Push(new CreateWorkSpaceVM(this));
        }

        public void SuccessCreateObnenixIAccount(CreateSpaceInfo spaceInfo)
        {
            _spaceInfo = spaceInfo;
        }

        /// <summary>
        /// Makes the workspace for the verified identification and goes on to its recovery key;
        /// without a verified identification the page stays.
        /// </summary>
        public void SuccessCreateWorkSpace(string workspaceName)
        {
            // Without an identification, null type and value are passed. A non-null string is the
            // reason for failure, and the page stays.
            string failure = SignIn.SignInService.Instance.CreateWorkspace(_currentIdentification?.Type, _currentIdentification?.Value, workspaceName, out var workspace);
            if (failure != null)
            {
                _log.Info(failure);
                return;
            }

            // UserId and SpaceId here are what SignedIn uses after FinishCreateWorkspace.
            _spaceInfo = new CreateSpaceInfo { UserId = workspace.UserId, SpaceId = workspace.Id, SpaceName = workspace.Name };
            _viewModelStack.Push(new StoreRecoveryKeyVM(this, workspaceName));
        }

        public void SuccessSaveRecoveryKey(IUserContext context, string workspaceName, string recoveryKey)
        {
            _viewModelStack.Push(new FinishedCreateWorkSpaceVM(this, workspaceName));
        }

        public void FinishCreateWorkspace(bool isInviteMember)
        {
            // Signs in with the _spaceInfo set in SuccessCreateWorkSpace.
            SignedIn();
        }

        public void Send_RegisterDevice()
        {
            _loginDeviceAuthVM = new LoginDeviceAuthenticationVM(this);
            _viewModelStack.Push(_loginDeviceAuthVM);
        }

        public void CancelRegisterDevice(Action resultHandler)
        {
            // Pops only when the device page is on top, so a page pushed after it stays.
            if (_loginDeviceAuthVM != null && _viewModelStack.Current == _loginDeviceAuthVM)
                _viewModelStack.Pop();
            _loginDeviceAuthVM = null;
            // The handler runs whether or not anything was popped.
            resultHandler?.Invoke();
        }

        /// <summary>
        /// Keeps the close state and closes the window unless the state is None.
        /// </summary>
        public void WindowCloseState(CloseState state)
        {
            // The state is stored before CloseWindows so Window_OnClosed reads it.
            _windowClose = state;
            if (state != CloseState.None)
                CloseWindows();
        }

        public void SetWindowTitle(string title)
        {
            _windowTitle = title;
            RaisePropertyChanged(nameof(WindowTitle));
        }

        public void SetLoadingView(bool isLoading)
        {
            // No event is raised when the value does not change.
            if (_isLoading == isLoading)
                return;

            _isLoading = isLoading;
            RaisePropertyChanged(nameof(IsLoading));
        }

        public void SetDimmed(bool isDimmed)
        {
            // Loops over a copy, so changes to the presenter list during DimByModalPopup do not
            // break the loop.
            foreach (var presenter in _viewPresenters.ToArray())
                presenter.DimByModalPopup(this, isDimmed);
        }

        public void CancelAdminEmergencyRecoveryRequest()
        {
            OnPreviousView();
        }

        public bool IsEnableResetAllIdentifyVerificationMenu()
        {
            return _currentIdentification != null;
        }

        public void LogoutOnWindowTitleBar()
        {
            // Forgets only when an identification exists, but always starts over.
            if (_currentIdentification != null)
                SignIn.SignInService.Instance.Forget(_currentIdentification.Type, _currentIdentification.Value);
            ResetAllIdentifyVerification();
        }

        /// <summary>
        /// A program that starts with this window ends when it closes without signing in.
        /// </summary>
        public override void Window_OnClosed(IViewPresenter viewPresenter)
        {
            // Any close other than CloseWithTrue on the startup window ends the program.
            base.Window_OnClosed(viewPresenter);
            if (_isAppStartup && _windowClose != CloseState.CloseWithTrue)
                System.Windows.Application.Current?.Shutdown();
        }
    }
}
