using EpWpfBase.ContextMenuFactory;
using EpWpfControl.Menu;

namespace BizTalk.Main.Conversation.ContextMenuBuilder
{
	public partial class PreConversationWindowContextMenuBuilder : IContextMenuBuilder<object>
	{
	    /// <summary>
	    /// Context menu for a window whose conversation is not yet created.
	    /// </summary>
	    private readonly PreConversationModel _preConversationModel;
	    private readonly IPreConversationWindowContextMenuHandler _contextMenuHandler;
    }
}
