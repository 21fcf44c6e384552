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
    }

    /// <summary>
    /// States are numbered in lifecycle order. The code starts at Created, and the numbering puts
    /// Closing and Closed last.
    /// </summary>
    public enum BaseWindowState { Created = 0, Initialized = 1, SourceInitialized = 2, Closing = 3, Closed = 4 }
}
