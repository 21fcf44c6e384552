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
    }
}
