/*
 * Code-behind of the workspace sign-in page: once loaded, the page runs its view model's loaded
 * command.
 */
using System.Reflection;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Windows.Template;

namespace BizTalk.Login
{
    public partial class SpaceLoginView : BaseUserControl
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private IWebBrowserEx _webBrowser;
        private BaseWindow _loginWindow;
        private double _windowHeight;

        /// <summary>
        /// The workspace's sign-in page opens when the page is shown.
        /// </summary>
        public SpaceLoginView()
        {
            InitializeComponent();
            // DataContext must already be a SpaceLoginVM here; Loaded fires again each time the
            // control rejoins the visual tree, so sign-in starts anew each time.
            Loaded += (sender, e) => ((SpaceLoginVM)DataContext).LoadedCommand.Execute(null);
        }
    }
}
