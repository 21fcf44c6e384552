/*
 * A popup window holding a browser and window parameters, with the parameters exposed as Param.
 */
using BizTalk.Main;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Windows.Template;

namespace BizTalk.Login
{
    public partial class LoginRestoreKeyDetailWindow : PopupTemporaryWindow, IWindow
    {
        private IWebBrowserEx _webBrowser;
        private IWindowParam _param;

        public IWindowParam Param => _param;
    }
}
