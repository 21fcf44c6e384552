using System;
using System.Windows.Input;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Profile.Context.LoginContext;

namespace BizTalk.Main.Conversation.EmojiControl
{
	public partial class ConversationEmojiReactionDelegate : IConversationEmojiReactionDelegate
	{
		IUserContext _userContext;
		IObservable<bool> _observableIsBlockedConversationInput;
		IObservable<IConversationModel> _observableConversationModel;
		IObservable<object> _observableRearrangeEmojiPopup;
		ICommand _replyCommand;
    }
}
