/*
 * Drives the page that signs in to one workspace, a page on the login stack. The constructor keeps
 * the login delegate and the identification entity. It also reads the space name when the entity
 * is a WorkspaceEntity. When the view loads, the loaded command passes the entity's type, value
 * and space id to the sign-in service and hands any answer to the delegate's custom-scheme
 * command. The previous-page command asks the same delegate to go back.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using log4net;

namespace BizTalk.Login
{
    public class SpaceLoginVM : StackViewModelBase
    {
        /// <summary>
        /// Named after the declaring type of the field initializer, which is SpaceLoginVM even when
        /// a subclass is created.
        /// </summary>
        private ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ILoginViewDelegate _loginDelegate;

        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _isLoading;
        private string _spaceName;

        private IWebBrowserEx _webBrowser;

        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;

        private IIdentificationEntity _workspaceEntity;

        private CancellationTokenSource _validateLoginUrlsCancellationSource;

        /// <summary>
        /// The page that signs in to the workspace the identification reaches.
        /// </summary>
        public SpaceLoginVM(ILoginViewDelegate loginDelegate, IIdentificationEntity workspaceEntity)
        {
            _loginDelegate = loginDelegate;
            _workspaceEntity = workspaceEntity;
            // Null when the entity is not a WorkspaceEntity.
            _spaceName = (workspaceEntity as WorkspaceEntity)?.SpaceName;
        }

        public IIdentificationEntity WorkspaceEntity => _workspaceEntity;

        public string SpaceName => _spaceName;

        public bool IsLoading => _isLoading;

        /// <summary>
        /// Opens the workspace's sign-in page; its answer, a custom-scheme address, goes to the
        /// login window's custom-scheme command. No answer leaves the page as it is.
        /// </summary>
        public ICommand LoadedCommand => _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
        {
            // The call blocks until the service answers; an entity that is not a WorkspaceEntity
            // sends space id 0.
            string answer = SignIn.SignInService.Instance.SignInToWorkspace(_workspaceEntity.Type, _workspaceEntity.Value, (_workspaceEntity as WorkspaceEntity)?.SpaceId ?? 0);
            if (answer != null)
                _loginDelegate.CustomSchemeCommand.Execute(answer);
        }));

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));
    }
}
