namespace BizTalk.Resources.Controls.WebBrowser.Interfaces
{
    /// <summary>
    /// A browser control a browser window hosts: the Internet Explorer one (WebBrowserEx) or the
    /// WebView2 one (WebView2Ex).
    /// </summary>
    public interface IWebBrowserEx
    {
    }

    /// <summary>
    /// The view model of a browser window.
    /// </summary>
    public interface IWebBrowserViedwModel
    {
    }
}
