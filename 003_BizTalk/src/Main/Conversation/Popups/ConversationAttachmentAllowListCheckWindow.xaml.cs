/*
 * A modal popup that implements IWindow by handing out the WindowParam it keeps.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Context.Window;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationAttachmentAllowListCheckWindow : PopupModalWindow, IWindow
	{
		WindowParam _param;

		public IWindowParam Param => _param;
	}
}
