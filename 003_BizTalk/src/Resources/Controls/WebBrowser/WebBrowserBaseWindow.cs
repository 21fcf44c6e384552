/*
 * Declares the browser window contract, a browser plus its view model, and a base window that
 * implements it. Both values live in private fields behind read-only properties, so outside code
 * can read them but not replace them.
 */
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Windows.Template;
using System.Windows;

namespace BizTalk.Resources.Controls.WebBrowser
{
    public interface IWebBrowserWindow
    {
        #region Properties
        IWebBrowserEx Browser { get; }
        IWebBrowserViedwModel ViewModel { get; }
        #endregion
    }
    public class WebBrowserBaseWindow : BaseWindowImpl, IWebBrowserWindow
    {
        #region Field

        private IWebBrowserEx _browser = null;
        private IWebBrowserViedwModel _viewModel = null;
        #endregion

        /// <summary>
        /// A browser window may be of any of the window kinds; each window says which.
        /// </summary>
        protected WebBrowserBaseWindow(BaseWindowType baseWindowType) : base(baseWindowType)
        {
        }

        #region Properties
        public IWebBrowserEx Browser => _browser;
        public IWebBrowserViedwModel ViewModel => _viewModel;
        #endregion
    }
}
