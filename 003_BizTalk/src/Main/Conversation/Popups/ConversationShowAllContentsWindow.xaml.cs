using BizTalk.Context.Window;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationShowAllContentsWindow : PopupModelessWindow, IWindow
	{
	    /// <summary>
	    /// Parameters passed when the window was opened.
	    /// </summary>
	    private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
