/*
 * A view that shows toasts from their configs and that sets up and releases framework elements,
 * each paired with a ToastPosition.
 */
using System.Windows;
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast.ViewModel;

namespace BizTalk.Resources.Controls.Toast.View
{
    public interface IToastableView
    {
        #region Public Methods

        void ShowToast(IToastConfig toastVM);

        void SetToastBasedComponent(FrameworkElement frameworkElement, ToastPosition position);
        void ReleaseToastBasedComponent(FrameworkElement frameworkElement, ToastPosition position);
        #endregion Public Methods
    }
}
