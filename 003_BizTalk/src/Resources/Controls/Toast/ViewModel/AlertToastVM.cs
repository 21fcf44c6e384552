/*
 * View model of an alert toast shown inside a window, keeping the message, move direction, top
 * margin and auto-close flag. Its style is the AlertToastStyle application resource, or null when
 * that resource is absent.
 */
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast;
using System.Windows;
using BizTalk.Resources.Controls.Toast.Controls.Converter;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class AlertToastVM : WindowInsideToastVM
    {
        #region Fields
        private bool _isHeader = false;
        private readonly string _message;
        private readonly ToastMoveDirection _moveDirection;
        private readonly Thickness _topMargin;
        private readonly bool _isClosedAutomatically;
        #endregion

        public override Style GetToastStyle()
        {
            return FindToastStyle("AlertToastStyle");
        }
    }
}
