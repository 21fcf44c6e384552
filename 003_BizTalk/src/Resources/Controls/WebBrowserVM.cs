/*
 * A browser window view model. It holds display flags for the title, navigator controls and
 * content separator, and whether new windows are allowed. Zoom starts at 1.0 and the close state
 * starts at Terminated. It also has load, back, forward and reload commands.
 */
using BizTalk.Behavior;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;

namespace BizTalk.Resources.Controls
{
    public class WebBrowserVM : MVVM.BaseWindowViewModel, IWebBrowserViedwModel
    {

        #region Field

        private bool _showTitle = false;
        protected IWebBrowserEx _browser = null;

        private bool _showNavigatorControl = false;
        private bool _showContentsSeparator = false;

        private bool _allowNewWindow = false;

        private double _currentZoom = 1.0;
        private CloseState _windowCloseState = CloseState.Terminated;
        #endregion

        #region Command

        protected GalaSoft.MvvmLight.Command.RelayCommand _loadedCommand;
        protected GalaSoft.MvvmLight.Command.RelayCommand _goBackCommand;
        protected GalaSoft.MvvmLight.Command.RelayCommand _goForwardCommand;
        protected GalaSoft.MvvmLight.Command.RelayCommand _reloadCommand;
        #endregion
    }
}
