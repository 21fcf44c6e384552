/*
 * Describes what the emoji reaction code needs from its owner: the user, a reply command, and
 * streams for input blocking, the conversation model and popup rearrangement.
 */
using System;
using System.Windows.Input;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Conversation.EmojiControl
{
	public interface IConversationEmojiReactionDelegate
	{
		IUserContext UserContext { get; }
		IObservable<bool> observableIsBlockedConversationInput { get; }
		IObservable<IConversationModel> observableConversationModel { get; }
		IObservable<object> observableRearrangeEmojiPopup { get; }
		ICommand ReplyCommand { get; }
	}
}
