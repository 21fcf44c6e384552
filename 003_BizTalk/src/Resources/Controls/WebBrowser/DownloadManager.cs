/*
 * A COM-visible download manager with a fixed Guid, so COM can reach it under that identity. It
 * keeps a file-download handler and the standard S_OK and E_FAIL result codes.
 */
using BizTalk.Resources.Controls.WebBrowser.Interfaces;
using BizTalk.Resources.Controls.WebBrowser.WebBrowserEventArgs;
using System;
using System.Runtime.InteropServices;

namespace BizTalk.Resources.Controls.WebBrowser
{
    // DownloadManager
    [ComVisible(true), Guid("bdb9c34c-d0ca-448e-b497-8de62e709744")]
    public class DownloadManager : IDownloadManager
    {
        #region Field 

        internal const int S_OK = 0;
        internal const int E_FAIL = unchecked((int)0x80004005);

        private EventHandler<WebBrowserFileDownloadEventArgs> _fileDownload;
        #endregion
    }
}
