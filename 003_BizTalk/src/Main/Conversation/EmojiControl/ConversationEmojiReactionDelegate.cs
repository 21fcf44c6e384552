/*
 * Hands the emoji reaction code the current user, the reply command and three observables: whether
 * conversation input is blocked, the conversation model, and a signal to rearrange the emoji
 * popup. Each property returns its field unchanged, so readers see whatever the field holds at the
 * moment they read it.
 */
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

        public IUserContext UserContext => _userContext;
        public IObservable<bool> observableIsBlockedConversationInput => _observableIsBlockedConversationInput;
        public IObservable<IConversationModel> observableConversationModel => _observableConversationModel;
        public IObservable<object> observableRearrangeEmojiPopup => _observableRearrangeEmojiPopup;
        public ICommand ReplyCommand => _replyCommand;
    }
}
