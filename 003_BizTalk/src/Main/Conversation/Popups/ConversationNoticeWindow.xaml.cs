/*
 * A modeless popup for a conversation's notices; it keeps its parameter and a ScrollViewer for the
 * items.
 */
using BizTalk.Context.Window;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Preference;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Core.Profile.Context.User;
using BizTalk.View.UIHelper.Host;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationNoticeWindow : PopupModelessWindow, IWindow
	{
		WindowParam _param;
		ScrollViewer _itemsScrollViewer;

		public ConversationNoticeWindow(WindowParam param)
		{
			// Stored before InitializeComponent, so Param is already set if anything reads it
			// during loading.
			_param = param;
			InitializeComponent();
		}

		public IWindowParam Param => _param;
	}
}
