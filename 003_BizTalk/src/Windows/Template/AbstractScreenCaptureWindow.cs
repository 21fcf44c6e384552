namespace BizTalk.Windows.Template
{
    /// <summary>
    /// Base of the windows that lay a capture surface over the screen.
    /// </summary>
    public abstract class AbstractScreenCaptureWindow : BaseWindow
    {
    }
}
