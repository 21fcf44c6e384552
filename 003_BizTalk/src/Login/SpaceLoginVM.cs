using System.Reflection;
using System.Threading;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using log4net;

namespace BizTalk.Login
{
    /// <summary>
    /// Login page that hosts an embedded browser for signing in to one workspace; sits on a view
    /// model stack.
    /// </summary>
    public class SpaceLoginVM : StackViewModelBase
    {
        private ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ILoginViewDelegate _loginDelegate;

        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _isLoading;
        private string _spaceName;

        private IWebBrowserEx _webBrowser;

        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;

        private IIdentificationEntity _workspaceEntity;

        /// <summary>
        /// Held so a running login URL check can be cancelled when the page is left or a new check
        /// starts.
        /// </summary>
        private CancellationTokenSource _validateLoginUrlsCancellationSource;
    }
}
