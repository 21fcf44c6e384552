/*
 * Describes a user's message bubble: it raises property changes, shows the sender's profile image,
 * tells whether content sits outside the bubble, and handles clicks on the profile image.
 */
using BizTalk.Main.Member.Collection.CollectionItem.User;
using System.ComponentModel;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
	public interface IUserMessageBubble : INotifyPropertyChanged, IUserProfileImageVM, IUserProfileImageForChatBubbleVM, IMessageBubble
	{
		bool HasNonBubbleContent_Sub { get; }
		bool HasNonBubbleContent_Main { get; }

		ICommand OnClickedSenderProfileImageCommand { get; }
	}
}
