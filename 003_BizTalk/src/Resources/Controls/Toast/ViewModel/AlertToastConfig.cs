/*
 * Settings for an alert toast: margin, message, position, top offset, move direction, auto-close
 * flag and header flag. Unlike AlertToastConfigEx, it does not implement IToastConfig.
 */
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.Controls.Converter;
using EpWpfBase.Extension.Binding;
using GalaSoft.MvvmLight;
using System.Windows;
using System.Windows.Threading;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class AlertToastConfig
    {
        #region Fields
        private Thickness _topMargin;
        private string _message;
        private ToastPositionEx _position;
        private int _topOffset;
        private ToastMoveDirection _direction;
        private bool _isClosedAutomatically;
        private bool _isHeader;
        #endregion
    }
}
