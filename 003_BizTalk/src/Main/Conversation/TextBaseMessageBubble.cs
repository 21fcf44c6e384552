/*
 * Represents a bubble with text that also serves as the long text model, so the long text viewer
 * can be given the bubble directly. It also holds inlines, a translation with its own inlines and
 * completion flag, and copyable and original text.
 */
using EpBase.Rx;
using EpBase.StringHelper;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Windows.Documents;
using System.Windows.Input;
using GalaSoft.MvvmLight.Threading;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.MessageBlock.Text.Inline;
using BizTalk.Model;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// 텍스트를 가진 기본 버블 클래스
	/// </summary>
	public partial class TextBaseMessageBubble : UserMessageBubble, IConversationLongTextModel
	{
		string _text;
		string _longText;
		string _translateText;

		bool _isLongText;
		ObservableCollection<Inline> _inlines;
		ObservableCollection<Inline> _translateInlines;
		bool? _isTranslatedCompleted;

		string _copyableText;
		string _originalText;

		long _translateMessageId;

		ICommand _onTextBaseMessageLoadedCommand;

		public TextBaseMessageBubble()
		{
		}

		/// <summary>
		/// The bubble of a text message.
		/// </summary>
		public TextBaseMessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, IMessageEntity message) : base(userContext, message)
		{
			_text = message.Message;
			// Runs after _text is set. For a message "hi" from sender 7, Text and LongText are
			// both "hi" and SendersId is 7.
			FillLongTextData(message);
		}

		public string Text => _text;
		public string FileName { get; set; }
		/// <summary>
		/// Set raises PropertyChanged only when the value changes.
		/// </summary>
		public string LongText { get => _longText; set => Set(ref _longText, value); }
		public string FileUrl { get; set; }
		public long SendersId { get; set; }

		/// <summary>
		/// Takes the full text and its sender from the message.
		/// </summary>
		public void FillLongTextData(IMessageEntity message)
		{
			LongText = message.Message;
			SendersId = message.SenderId;
		}
	}
}
