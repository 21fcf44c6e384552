/*
 * Represents a text bubble for messages of unknown kind, holding a command to open the update
 * popup.
 */
using System.Windows.Input;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.MessageBlock.Text.Inline;
using BizTalk.Core.UseCase;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Model;

namespace BizTalk.Main.Conversation
{
	public class UnknownMessageBubble : TextBaseMessageBubble
	{
		ICommand onOpenUpdatePopupCommand;
	}
}
