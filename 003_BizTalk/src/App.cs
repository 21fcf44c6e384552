using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using EpWpfBase.Util;
using BizTalk.Core.UseCase;
using BizTalk.Login;
using BizTalk.Main;
using BizTalk.Model;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk
{
    /// <summary>
    /// App.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class App : System.Windows.Application
    {
        #region [Member] 
        /// <summary>
        /// Logger named after the declaring type, so entries from this class are tagged App.
        /// </summary>
        private static readonly log4net.ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Method
        /// <summary>
        /// Numbers are set explicitly, so each state keeps its value even if members are reordered
        /// or added.
        /// </summary>
        public enum UpdateState
        {
            NONE = 0,
            UPDATE_CHECK_WAIT = 1,
            UPDATE_CHECK_TIMEOUT = 2,
            UPDATE_CHECK_END = 3
        }
        #endregion

        #region Private
        /// <summary>
        /// Readonly, so it can only be assigned in a constructor or initializer.
        /// </summary>
        private readonly string _appMutexName;

        private System.Windows.Forms.NotifyIcon _notifyIcon;
        private bool _requestExit;
        /// <summary>
        /// Starts as NONE, the zero value, until assigned.
        /// </summary>
        private UpdateState _updateState;

        // Idle 상태 체크
        private SystemInputIdleChecker _idleChecker = null;
        private SystemInputIdleChecker _idleLockModeChecker = null;
        private ScreenSaverChecker _screenSaverChecker = null;

        // 로그인 되어 있는 사용자를 복원하기 위해
        TalkRestoreLoginSessionForAllUserUseCase _restoreLoginSessionAllUserUseCase;

        // 업데이트
        UpdateDownloadUseCase _updateCase;

        //// 부분 로그인 시 리소스를 정리하기 위해
        private List<IDisposable> _disposeBagForLogin = new List<IDisposable>();

        /// <summary>
        /// 현재 로그인되어 있는 사용자정보
        /// </summary>
        private Dictionary<long, AppUser> _appUsers = new Dictionary<long, AppUser>();
        #endregion
        #endregion [Member]

        /// <summary>
        /// The program starts with the login window.
        /// </summary>
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            base.OnStartup(e);
            GlobalApp.RegisterMemberMessages();

            var loginWindow = new NewLoginWindow { DataContext = new NewLoginVM(true) };
            MainWindow = loginWindow;
            loginWindow.Show();
        }

        /// <summary>
        /// Keeps the signed-in user, makes the user's context the current one and makes the view
        /// model of the user's main window.
        /// </summary>
        internal MainWindowVM SignIn(long userId, long spaceId)
        {
            var appUser = new AppUser(new UserProfile(userId, spaceId), new UserSettings());
            _appUsers[userId] = appUser;
            UserContext.CurrentContext = appUser.UserContext;
            return new MainWindowVM(appUser.UserProfile, appUser.UserSettings);
        }

        /// <summary>
        /// Opens the signed-in user's main window; the program runs while it is open.
        /// </summary>
        internal void ShowMainWindow(MainWindowVM mainWindowVM)
        {
            MainWindow = new MainWindow { DataContext = mainWindowVM };
            MainWindow.Show();
        }
    }
}
