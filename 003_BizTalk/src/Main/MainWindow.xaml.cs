using System;
using System.Windows.Markup;
using BizTalk.Helper;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Windows.Template;

namespace BizTalk.Main
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : TopWindow, IComponentConnector, IToastServiceWindowOutside
    {
        #region Fields

        private ToastOverlayWindow _outsideOverlayWindow;
        /// <summary>
        /// Last created main window, reachable through Current; null until one is built.
        /// </summary>
        private static MainWindow _instance = null;
        public static MainWindow Current => _instance;

        private KeyboardHook _keyboardHook;
        /// <summary>
        /// Tick stamps of the last key press, compared against the double tap threshold.
        /// </summary>
        private long _lastCapsLockTicks = 0;
        private long _lastPauseTicks = 0;
        private readonly TimeSpan _doubleTabThreshold;

        /// <summary>
        /// Window size and state saved when lock mode starts, used to restore them afterwards.
        /// </summary>
        private class BeforeLockMode
        {
            private bool _isMaximizedWindowStateBeforeLockMode;
            private double _windowWidthBeforeLockMode;
        }

        private BeforeLockMode _beforeLockMode;
        #endregion
    }
}
