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

        /// <summary>
        /// Once shown, a toast that closes automatically is removed when its time is up.
        /// </summary>
        public ToastContentControl()
        {
            Loaded += (s, e) =>
            {
                if (!_automaticallyClosing || _showTimer != null || isDisposed)
                    return;

                _showTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(_timeoutUntilRemove) };
                _showTimer.Tick += (ts, te) =>
                {
                    Dispose();
                    RaiseEvent(new RoutedEventArgs(ToastClosedEvent, this));
                };
                _showTimer.Start();
            };
        }

        /// <summary>
        /// Whether the toast closes by itself after its time.
        /// </summary>
        public bool AutomaticallyClosing
        {
            get { return _automaticallyClosing; }
            set { _automaticallyClosing = value; }
        }

        /// <summary>
        /// Raised when closing the toast is asked for.
        /// </summary>
        public event RoutedEventHandler ToastCloseEventRaised
        {
            add { AddHandler(ToastCloseEventRaisedEvent, value); }
            remove { RemoveHandler(ToastCloseEventRaisedEvent, value); }
        }

        /// <summary>
        /// Raised when the toast has closed.
        /// </summary>
        public event RoutedEventHandler ToastClosed
        {
            add { AddHandler(ToastClosedEvent, value); }
            remove { RemoveHandler(ToastClosedEvent, value); }
        }

        /// <summary>
        /// Stops the timer that would close the toast; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (isDisposed)
                return;

            isDisposed = true;
            _showTimer?.Stop();
            _showTimer = null;
        }
    }
}
