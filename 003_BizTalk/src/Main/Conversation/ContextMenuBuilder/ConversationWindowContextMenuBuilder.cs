using BizTalk.Core.Framework.Repository.Cache;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Model;
using EpBase.Rx;
using EpWpfBase.ContextMenuFactory;
using EpWpfBase.ViewModel.ContextMenuFactory;
using EpWpfControl.Menu;

namespace BizTalk.Main.Conversation.ContextMenuBuilder {
	public partial class ConversationWindowContextMenuBuilder : IContextMenuBuilder<object>
	{
		/// <summary>
		/// Context menu for a conversation window; the handler runs the chosen items.
		/// </summary>
		private readonly IUserContext _userContext;
		private readonly IConversationModel _conversationModel;
		private readonly ConversationSettings _conversationSettings;
		private readonly IConversationWindowContextMenuHandler _contextMenuHandler;
	}
}
