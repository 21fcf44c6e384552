using BizTalk.Core.Logger;
using System;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BizTalk.Resources.Controls.Toast.Controls
{
    // ToastConntentControl
    public partial class ToastContentControl : ContentControl, IDisposable
    {
        #region Field

        /// <summary>
        /// Closing animation lasts 40 ms.
        /// </summary>
        private TimeSpan _closingAnimationTime = TimeSpan.FromMilliseconds(40);
        private bool _automaticallyClosing = false;
        /// <summary>
        /// Toast is removed after 3000 ms when it closes automatically.
        /// </summary>
        private long _timeoutUntilRemove = 3000;
        private DispatcherTimer _showTimer = null;

        /// <summary>
        /// Bubbling events: one when closing is asked for, one when the toast has closed.
        /// </summary>
        public static readonly RoutedEvent ToastCloseEventRaisedEvent = EventManager.RegisterRoutedEvent(nameof(ToastCloseEventRaised), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToastContentControl));
        public static readonly RoutedEvent ToastClosedEvent = EventManager.RegisterRoutedEvent(nameof(ToastClosed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ToastContentControl));

        /// <summary>
        /// Guards dispose against running twice.
        /// </summary>
        private bool isDisposed = false;
        #endregion
    }
}
