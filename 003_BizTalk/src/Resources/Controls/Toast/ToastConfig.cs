using System.Threading;
using BizTalk.Resources.Controls.Toast;

namespace BizTalk
{
    /// <summary>
    /// A toast of a plain message that a view model asks its window to show (ToastBehavior's
    /// ToastConfig, the toaster window); each one made has an id of its own.
    /// </summary>
    public class ToastConfig : IToastConfig
    {
        #region Fields
        private static long _lastToastId = 0;
        private readonly long _toastId = Interlocked.Increment(ref _lastToastId);
        #endregion

        #region Properties
        public ToastType ToastType { get; set; } = ToastType.NormalNotification;

        /// <summary>
        /// The text the toast shows.
        /// </summary>
        public string ContentMsg { get; set; }

        public ToastPositionEx Position { get; set; } = ToastPositionEx.TopCenter;

        public long ToastId => _toastId;

        ToastType IToastConfig.Type => ToastType;
        #endregion
    }
}
