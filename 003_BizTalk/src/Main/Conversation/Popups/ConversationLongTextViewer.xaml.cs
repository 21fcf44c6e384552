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

		/// <summary>
		/// The whole text of the message the param carries, over the window that asked for it.
		/// </summary>
		public ConversationLongTextViewer(WindowParam param)
		{
			InitializeComponent();
			_param = param;
			Owner = param.Owner;
			DataContext = new ConversationLongTextViewerVM(param);
		}
	}
}
