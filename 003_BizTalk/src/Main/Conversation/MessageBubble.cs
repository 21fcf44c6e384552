/*
 * Represents a plain text bubble, which MessageListViewModel makes for a message with no file
 * name, emoticon or reply target; it keeps the message text as the text to copy.
 */
using BizTalk.Core;
using BizTalk.Core.Model.Entity.Interface.Attachment;
using BizTalk.Core.Model.Interface.Bubble.Custom;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using EpBase.Logger;
using EpBase.Rx;
using GalaSoft.MvvmLight.Ioc;
using IDataObject = BizTalk.View.UIHelper.IDataObject;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Documents;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Threading;
using BizTalk.Core.Model;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Entity.MessageBlock.Text.Inline;
using BizTalk.Model;
using BizTalk.Utility;

namespace BizTalk.Main.Conversation
{
	public class MessageBubble : TextBaseMessageBubble
	{
		ObservableCollection<System.Windows.Documents.Inline> _inlines;

		string _copyableText;

		/// <summary>
		/// Takes no message, so the copyable text and the base text stay null.
		/// </summary>
		public MessageBubble()
		{
		}

		public MessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, IMessageEntity message) : base(userContext, message)
		{
			// Uses the same text that TextBaseMessageBubble keeps as Text, so copying gives the
			// message as it was sent.
			_copyableText = message.Message;
		}
	}
}
