/*
 * A Grid that hosts a WPF WebView2 behind the IWebBrowserEx contract. It raises the same browser
 * events as WebBrowserEx, plus Initialized and NavigationStarted. It keeps the WebView2
 * environment and control, subscriptions gathered in one CompositeDisposable, settings held for
 * reinitialising, the last resource request, and a count of browser-process failures alongside a
 * constant of five. Dispose ends the subscriptions, takes the control out of the grid and disposes
 * it.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using BizTalk.Resources.Controls.WebBrowser;
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Resources.Controls.WebBrowser.WebBrowserEventArgs;
using BizTalk.Controls;
using WebView2Native = Microsoft.Web.WebView2.WinForms.WebView2;
using BizTalk.Helper;
using Rectangle = System.Drawing.Rectangle;

namespace BizTalk.Resources.Controls
{
    public class WebView2Ex : Grid, IDisposable, IWebBrowserEx
    {
        #region Private Fields

        private bool _isDisposed = false;
        private bool _isInitialized = false;

        private string _defaultUserAgent = string.Empty;

        private CoreWebView2Environment _environment;
        private Microsoft.Web.WebView2.Wpf.WebView2 _webView2;

        private readonly CompositeDisposable _disposables;

        private CoreWebView2Settings _webView2SettingsForReInit = null;

        private CoreWebView2WebResourceRequest _lastRequest = null;

        private int _processFailedCount = 0;
        private const int MaxProcessFailedCount = 5;

        #endregion Private Fields

        #region Events

        public event EventHandler CanGoForwardChanged;

        public event EventHandler<WebBrowserClosingEventArgs> WindowClosing;
        public event EventHandler<WebBrowserNavigateErrorEventArgs> NavigateError;
        public event EventHandler<WebBrowserNewWindow3EventArgs> NewWindow3;
        public event EventHandler<WebBrowserFileDownloadEventArgs> FileDownload;

        public event EventHandler<WebBrowserNavigatingEventArgs> Navigating;
        public event EventHandler<WebBrowserNavigatedEventArgs> Navigated;
        public event EventHandler<WebBrowserDocumentCompletedEventArgs> DocumentCompleted;

        public event EventHandler Initialized;
        public event EventHandler NavigationStarted;
        #endregion Events

        #region Flags

        private bool _scriptErrorsSuppressed;
        bool _isAutoResized = false;
        private bool _disposed;
        private bool _allowNavigation;
        /// <summary>
        /// Static, so one check covers every instance in the process.
        /// </summary>
        private static bool _isRuntimeChecked;
        #endregion Flags

        #region IDisposable

        /// <summary>
        /// Ends the control's subscriptions and its browser process; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
                return;

            // Set first, so a second Dispose returns at once even if a later step throws.
            _isDisposed = true;
            _disposables?.Dispose();
            if (_webView2 != null)
            {
                // Removed from the grid before disposal so the visual tree no longer holds a
                // disposed control. The field is then nulled so later code finds no control.
                Children.Remove(_webView2);
                _webView2.Dispose();
                _webView2 = null;
            }
        }
        #endregion IDisposable
    }
}
