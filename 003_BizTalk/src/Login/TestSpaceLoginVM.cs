/*
 * A workspace sign-in page built on SpaceLoginVM with extra login state fields. Its loaded and
 * previous-page commands are the base class's, because the same-named fields here are separate
 * private fields.
 */
using System.Security;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.Login
{
    public class TestSpaceLoginVM : SpaceLoginVM
    {
        #region Fields

        private ILoginViewDelegate _loginDelegate;

        private bool _isAppStartup;

        private string _loginId;
        private SecureString _loginPwd;
        private bool _isLogin;
        private bool _isAutoLogin;
        private bool _isLoading;

        private bool _isLoginFaild;

        // TKINT-3
        /// <summary>
        /// 로그인 아이디 포커스 완료시까지 true; 초기화는 false로
        /// </summary>
        private bool _isPasswordBoxFocused;

        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;
        private RelayCommand<Window> _onLoginCommand;
        #endregion Fields

        public TestSpaceLoginVM(ILoginViewDelegate loginDelegate, IIdentificationEntity workspaceEntity) : base(loginDelegate, workspaceEntity)
        {
            // The base keeps its delegate private, so this class holds its own reference to the
            // same one.
            _loginDelegate = loginDelegate;
        }
    }
}
