using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;
using GalaSoft.MvvmLight;
using System;
using System.Windows;
using BizTalk.MVVM;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    /// <summary>
    /// Base of all toast view models; each gives its own style.
    /// </summary>
    public abstract class WindowBaseToastVM : BaseViewModel, IToastVM
    {
        #region Fields

        /// <summary>
        /// Set once at construction.
        /// </summary>
        private readonly long _toastId;
        private readonly IToastConfig _toastInfo;
        #endregion

        public abstract Style GetToastStyle();

        #region IToastVM

        /// <summary>
        /// Any number may show at once unless a kind says otherwise.
        /// </summary>
        public virtual int MaxCount => int.MaxValue;

        public IToastConfig ToastInfo => _toastInfo;

        /// <summary>
        /// A toast that pops up on the desktop, outside any window, must stay over the other
        /// windows.
        /// </summary>
        public bool NeedSetTopmost()
        {
            return _toastInfo?.Position == ToastPositionEx.BottomRightPopup;
        }

        public long GetToastIdentifier()
        {
            return _toastId;
        }

        /// <summary>
        /// The style of the given key from the application's resources, null when there is none.
        /// </summary>
        protected static Style FindToastStyle(string key)
        {
            return Application.Current?.TryFindResource(key) as Style;
        }
        #endregion
    }

    /// <summary>
    /// Base for toasts shown inside a window.
    /// </summary>
    public abstract class WindowInsideToastVM : WindowBaseToastVM
    {
    }

    /// <summary>
    /// Toasts that expose how to close them.
    /// </summary>
    public interface IClosableToast
    {
        #region Properties
        System.Action CloseAction { get; }
        #endregion Properties
    }

    /// <summary>
    /// Base for toasts shown outside a window, which can be closed.
    /// </summary>
    public abstract class WindowOutsideToastVM : WindowBaseToastVM, IClosableToast
    {
        #region Field

        private Action _closeAction;
        #endregion

        public Action CloseAction => _closeAction;
    }
}
