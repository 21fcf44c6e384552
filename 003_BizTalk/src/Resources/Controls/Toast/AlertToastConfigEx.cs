/*
 * A toast config whose type, content, auto-close flag, position and id are all set per instance.
 * The Forward, NewMessage and SaveFile configs return a fixed type and position instead.
 */
using System.Windows;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;

namespace BizTalk.Resources.Controls.Toast
{
    public class AlertToastConfigEx : IToastConfig
    {
        #region Fields
        private readonly ToastType _type;
        private readonly string _content;
        private readonly bool _isClosedAutomatically;
        private readonly ToastPositionEx _position;
        private readonly long _toastId;
        #endregion

        #region Properties
        public ToastType Type => _type;

        public ToastPositionEx Position => _position;

        public long ToastId => _toastId;
        #endregion
    }
}
