/*
 * Lists the actions for the menu of a window whose conversation is not created yet; its builder
 * uses two of the four.
 */
namespace BizTalk.Main.Conversation.ContextMenuBuilder
{
	public interface IPreConversationWindowContextMenuHandler
	{
		System.Windows.Input.ICommand OnAlwaysOnTopCommand { get; }
		void OnShowNoticeHandler();
		System.Windows.Input.ICommand OnShowConfigCommand { get; }
		void OnShowDebugInfoHandler();
	}
}
