/*
 * A plain WPF Window rather than a popup template, exposing its parameter through IWindow.
 */
using System.Windows;
using BizTalk.Context.Window;
using BizTalk.Core.UseCase;
using BizTalk.Utility;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationFloatingWindow : Window, IWindow
	{
		WindowParam _param;

		public IWindowParam Param => _param;
	}
}
