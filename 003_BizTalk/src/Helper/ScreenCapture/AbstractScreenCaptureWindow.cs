using BizTalk.Windows.Template;

namespace BizTalk.Helper.ScreenCapture
{
    /// <summary>
    /// Base of the windows that lay a capture surface over the screen.
    /// </summary>
    public abstract class AbstractScreenCaptureWindow : BaseWindow
    {
    }
}
