/*
 * A WinForms WebBrowser extended with the IWebBrowserEx contract. It keeps handlers for
 * navigating, navigated, document completed, new window, file download, window closing, navigation
 * error and can-go-forward changes. It also holds flags for suppressing script errors and allowing
 * navigation, plus a connection-point cookie with a nested DWebBrowserEvents2 sink.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;

using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Resources.Controls.WebBrowser.WebBrowserEventArgs;
using static BizTalk.Skia.SoftBitmap;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Forms.Design;
using BizTalk.Skia;

namespace BizTalk.Resources.Controls.WebBrowser
{
    // WebBrowserEx
    public class WebBrowserEx : System.Windows.Forms.WebBrowser, IDisposable, IWebBrowserEx
    {
        #region Field

        private AxHost.ConnectionPointCookie _cookie = null;
        private WebBrowserEvents _events;

        private EventHandler _canGoForwardChanged;
        private EventHandler<WebBrowserClosingEventArgs> _windowClosing;
        private EventHandler<WebBrowserNavigateErrorEventArgs> _navigateError;
        private EventHandler<WebBrowserNewWindow3EventArgs> _newWindow3;
        private EventHandler<WebBrowserFileDownloadEventArgs> _fileDownload;
        private EventHandler<WebBrowserNavigatingEventArgs> _navigating;
        private EventHandler<WebBrowserNavigatedEventArgs> _navigated;
        private EventHandler<WebBrowserDocumentCompletedEventArgs> _documentCompleted;

        /// <summary>
        /// Script errors are shown and navigation is allowed unless changed.
        /// </summary>
        private bool _scriptErrorsSuppressed = false;
        private bool _allowNavigation = true;
        #endregion

        #region class: WebBrowserEvents

        protected class WebBrowserEvents : StandardOleMarshalObject, DWebBrowserEvents2
        {
            /// <summary>
            /// Held weakly, so a COM connection that outlives the control does not keep the browser
            /// alive.
            /// </summary>
            private WeakReference<WebBrowserEx> _browser;
        }
        #endregion
    }
}
