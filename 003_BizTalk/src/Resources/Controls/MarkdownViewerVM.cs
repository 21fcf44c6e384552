using BizTalk.MVVM;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// View model of the viewer that shows markdown text, such as an update's notes.
    /// </summary>
    public class MarkdownViewerVM : BaseViewModel
    {
    }
}
