/*
 * Something that shows a toast, given its config, outside a window.
 */
namespace BizTalk.Resources.Controls.Toast.View
{
    /// <summary>    
    /// ToastView
    /// </summary>
    public interface IToastServiceWindowOutside
    {
        #region Public Methods

        void ShowOutsideToast(IToastConfig toastVM);
        #endregion Public Methods
    }
}
