/*
 * A data template selector that holds templates for save-file, message, alert and message-forward
 * toasts.
 */
using BizTalk.Resources.Controls.Toast.Controls;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Resources.Controls.Toast.View;

namespace BizTalk.Resources.Controls.Toast
{
    public class ToastTemplateSelector : DataTemplateSelector
    {
        #region Field

        // System.Windows.DataTemplate
        private DataTemplate _saveFileToastTemplate = null;
        private DataTemplate _messageToastTemplate = null;
        private DataTemplate _alertToastTemplate = null;
        private DataTemplate _messageForwardToastTemplate = null;
        #endregion
    }
}
