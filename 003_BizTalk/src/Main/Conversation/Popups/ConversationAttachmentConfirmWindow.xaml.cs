/*
 * A modal popup whose IWindow Param returns the WindowParam field it keeps.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Context.Window;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups {
	public partial class ConversationAttachmentConfirmWindow : PopupModalWindow, IWindow {
		WindowParam _param;

		public IWindowParam Param => _param;
	}
}
