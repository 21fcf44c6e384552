using System.Runtime.InteropServices;

namespace BizTalk.Resources.Controls.WebBrowser.Interfaces
{
    /// <summary>
    /// The service the Internet Explorer control asks for to hand a file download to the program
    /// (urlmon's IDownloadManager).
    /// </summary>
    [ComImport, Guid("988934A4-064B-11D3-BB80-00104B35E7F9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDownloadManager
    {
    }

    /// <summary>
    /// The events the Internet Explorer control sends to its sink.
    /// </summary>
    [ComImport, Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DWebBrowserEvents2
    {
    }
}
