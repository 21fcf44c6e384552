using System;
using System.Windows;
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

        /// <summary>
        /// The main window of the signed-in user, showing the view model's current page.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            _instance = this;
        }

        /// <summary>
        /// Shows the toast over the screen's work area, where it is seen even when the main window
        /// is small or covered.
        /// </summary>
        public void ShowOutsideToast(IToastConfig toastVM)
        {
            if (_outsideOverlayWindow == null)
                _outsideOverlayWindow = new ToastOverlayWindow(null) { Owner = this };

            Rect area = SystemParameters.WorkArea;
            _outsideOverlayWindow.Left = area.Left;
            _outsideOverlayWindow.Top = area.Top;
            _outsideOverlayWindow.Width = area.Width;
            _outsideOverlayWindow.Height = area.Height;
            _outsideOverlayWindow.ToastControl.Position = toastVM.Position;
            _outsideOverlayWindow.ToastControl.AddToast(toastVM);
            _outsideOverlayWindow.Show();
        }
    }
}
