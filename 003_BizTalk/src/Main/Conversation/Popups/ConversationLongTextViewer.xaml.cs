using BizTalk.Context.Window;
using EpWpfControl.JLTextBox2;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationLongTextViewer : PopupModelessWindow, IWindow
	{
		/// <summary>
		/// Parameters passed when the window was opened.
		/// </summary>
		WindowParam _param;

		public IWindowParam Param => _param;
	}
}
