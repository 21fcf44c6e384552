using System;
using System.ComponentModel;
using System.Linq;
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

            public BeforeLockMode(Window window)
            {
                _isMaximizedWindowStateBeforeLockMode = window.WindowState == WindowState.Maximized;
                _windowWidthBeforeLockMode = window.Width;
            }

            /// <summary>
            /// Gives the window back the state and width it had before the lock.
            /// </summary>
            public void Restore(Window window)
            {
                window.Width = _windowWidthBeforeLockMode;
                window.WindowState = _isMaximizedWindowStateBeforeLockMode ? WindowState.Maximized : WindowState.Normal;
            }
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
            DataContextChanged += (s, e) =>
            {
                if (e.OldValue is MainWindowVM oldViewModel)
                    oldViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                if (e.NewValue is MainWindowVM newViewModel)
                    newViewModel.PropertyChanged += ViewModel_PropertyChanged;
            };
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MainWindowVM.IsMainWindowLockMode))
                SetLockMode(((MainWindowVM)sender).IsMainWindowLockMode);
        }

        /// <summary>
        /// The lock keeps the window's state and width and disables the user's other windows; its
        /// end enables them again and gives the window back its state and width.
        /// </summary>
        private void SetLockMode(bool isLockMode)
        {
            if (isLockMode == (_beforeLockMode != null))
                return;

            if (isLockMode)
                _beforeLockMode = new BeforeLockMode(this);
            foreach (var window in Application.Current.Windows.OfType<BaseWindowImpl>().Where(w => w != this))
                window.SetLockMode(isLockMode);
            if (!isLockMode)
            {
                _beforeLockMode.Restore(this);
                _beforeLockMode = null;
            }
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
