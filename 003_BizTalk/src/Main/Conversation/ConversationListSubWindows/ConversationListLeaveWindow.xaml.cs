using BizTalk.Windows.Template;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.ConversationListSubWindows {
	public partial class ConversationListLeaveWindow : PopupModalWindow
    {
	}
}
