/*
 * Lists the actions a conversation window's context menu can run, some as ready ICommands and some
 * as plain methods that ConversationWindowContextMenuBuilder wraps in commands; that builder uses
 * seven of the ten.
 */
using EpControlBase.Menu;

namespace BizTalk.Main.Conversation.ContextMenuBuilder
{
	public interface IConversationWindowContextMenuHandler
	{
		System.Windows.Input.ICommand OnInviteCommand { get; }
		System.Windows.Input.ICommand OnAlwaysOnTopCommand { get; }
		void OnShowAIBotPageHandler();
		System.Windows.Input.ICommand OnChangedNotificationCommand { get; }
		void OnShowNoticeHandler();
		void OnImageCollectionViewHandler();
		void OnFileCollectionViewHandler();
		void OnExitConversationHandler();
		System.Windows.Input.ICommand OnShowConfigCommand { get; }
		void OnShowDebugInfoHandler();
	}
}
