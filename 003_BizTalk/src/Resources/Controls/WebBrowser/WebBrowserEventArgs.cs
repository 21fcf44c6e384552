using System;

namespace BizTalk.Resources.Controls.WebBrowser.WebBrowserEventArgs
{
    /// <summary>
    /// The page asked to close the browser's window.
    /// </summary>
    public class WebBrowserClosingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A navigation failed.
    /// </summary>
    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The page asked for a new window.
    /// </summary>
    public class WebBrowserNewWindow3EventArgs : EventArgs
    {
    }

    /// <summary>
    /// A file download starts.
    /// </summary>
    public class WebBrowserFileDownloadEventArgs : EventArgs
    {
    }
}

namespace BizTalk.Resources.Controls.WebBrowser
{
    // In the browsers' own namespace, so that WebBrowserEx takes these and not the Windows Forms
    // ones of the same names.

    /// <summary>
    /// A navigation is about to start.
    /// </summary>
    public class WebBrowserNavigatingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A navigation has been done.
    /// </summary>
    public class WebBrowserNavigatedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A page has been loaded.
    /// </summary>
    public class WebBrowserDocumentCompletedEventArgs : EventArgs
    {
    }
}
