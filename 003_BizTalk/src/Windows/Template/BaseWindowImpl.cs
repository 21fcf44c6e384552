using System;
using System.Windows;
using BizTalk.ForwardWaveEngine.Add_inAutomation.Win32;
using BizTalk.Switch;
using BizTalk.Talk.Utility.Extension;
using BizTalk.Windows.Template;
using Microsoft.Practices.ServiceLocation;
using BizTalk.Resources.CLRExtension;
using BizTalk;
using BizTalk.Windows.Function.ProPlus;
using EpBase;
using System.Windows.Interop;
using BizTalk.Talk.Win32.WinAPI;
using System.Windows.Threading;

namespace BizTalk.Windows.Template
{
    /// <summary>
    /// The base for every concrete window. BaseWindowType decides whether it acts as a top-level
    /// window, a modeless popup, a modal popup or a temporary popup.
    /// </summary>
    public class BaseWindowImpl : BaseWindow
    {
        #region BaseWindowType

        public enum BaseWindowType
        { Top, PopupModeless, PopupModal, PopupTemporary }

        #endregion

        #region Data
        private HwndSourceHook _hwndSourceHook;
        private Window _rootOwner;

        #region _baseWindowType
        private BaseWindowType _baseWindowType;
        
        /// <summary>
        /// Callbacks that run when a modal or modeless popup finishes. They stay null until one is
        /// assigned.
        /// </summary>
        private Action _modalPopupFinished = null;
        private Action _modelessPopupFinished = null;
        #endregion
        #region before lock mode variables
        private class BeforeLockMode
        {
            private bool bSubWindowsDisabled = false;
            private double height;

            /// <summary>
            /// Disables the window for the lock; a window that was disabled already is left so.
            /// </summary>
            public BeforeLockMode(Window window)
            {
                bSubWindowsDisabled = window.IsEnabled;
                window.IsEnabled = false;
            }

            /// <summary>
            /// Enables again the window that the lock disabled.
            /// </summary>
            public void Restore(Window window)
            {
                if (bSubWindowsDisabled)
                    window.IsEnabled = true;
            }
        }
        /// <summary>
        /// Stays null until lock mode is entered. It keeps the state that has to be restored when
        /// the window leaves lock mode.
        /// </summary>
        private BeforeLockMode _beforeLockMode = null;
        #endregion
        #region _modalResult
        /// <summary>
        /// Nullable, so null means no result was given, as distinct from true or false.
        /// </summary>
        private bool? dialogResult;
        private Action<bool?> _modalResultHandler = null;
        #endregion

        private bool _isClosing = false;

        #endregion

        protected BaseWindowImpl(BaseWindowType baseWindowType)
        {
            _baseWindowType = baseWindowType;
        }

        /// <summary>
        /// Sets the window up for its type, after its owner is known: only a top window shows in
        /// the taskbar, a popup opens centred on its owner, a modal popup dims its owner while it
        /// is open, and a temporary popup closes when it loses the focus.
        /// </summary>
        private void InitWindow()
        {
            _rootOwner = Owner;
            while (_rootOwner?.Owner != null)
                _rootOwner = _rootOwner.Owner;

            ShowInTaskbar = _baseWindowType == BaseWindowType.Top;
            WindowStartupLocation = Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;

            if (_baseWindowType == BaseWindowType.PopupModal && Owner is BaseWindow owner)
            {
                IsVisibleChanged += (s, e) => owner.DimByModalPopup(this, IsVisible);
                Closed += (s, e) => owner.DimByModalPopup(this, false);
            }
            else if (_baseWindowType == BaseWindowType.PopupTemporary)
            {
                Deactivated += (s, e) =>
                {
                    if (!_isClosing)
                        Close();
                };
            }
        }

        /// <summary>
        /// Every window is set up for its type when it is first shown, once its owner is set.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            InitWindow();
            base.OnSourceInitialized(e);
        }

        /// <summary>
        /// While the user's main window is locked the window is disabled; the end of the lock
        /// brings it back.
        /// </summary>
        public void SetLockMode(bool isLockMode)
        {
            if (isLockMode && _beforeLockMode == null)
            {
                _beforeLockMode = new BeforeLockMode(this);
            }
            else if (!isLockMode && _beforeLockMode != null)
            {
                _beforeLockMode.Restore(this);
                _beforeLockMode = null;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            _isClosing = !e.Cancel;
        }
    }

    /// <summary>
    /// States are numbered in lifecycle order. The code starts at Created, and the numbering puts
    /// Closing and Closed last.
    /// </summary>
    public enum BaseWindowState { Created = 0, Initialized = 1, SourceInitialized = 2, Closing = 3, Closed = 4 }
}
