/*
 * Holds what reply mode knows about the message being answered: its conversation and message ids
 * and a title fixed by the constructor, plus the entity, preview text and thumbnails.
 */
using BizTalk.Core.ImageService;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.File;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Normalization;
using BizTalk.Emoticon;
using EmoticonKeyboard;
using EpBase.Logger;
using EpBase.StringHelper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
    public class ReplyModeVM : ViewModelBase
    {
	    /// <summary>
	    /// The constructor overwrites the ids and the title; it leaves the entity, preview text and
	    /// thumbnails null.
	    /// </summary>
	    long _conversationId = 0;
	    long _messageId = 0;
	    IMessageEntity _entity;
	    string _title = null;
	    string _previewText = null;

	    IEmoticonThumbnailResource _emoticonThumbnail;
	    System.Windows.Media.ImageSource _thumbnailImageSource;

		/// <summary>
		/// Reply to the message of the conversation, titled with its sender.
		/// </summary>
		public ReplyModeVM(long conversationId, long messageId, string title)
		{
			_conversationId = conversationId;
			_messageId = messageId;
			_title = title;
		}

		public long ConversationId => _conversationId;
		public long MessageId => _messageId;
		public string Title => _title;
	}
}
