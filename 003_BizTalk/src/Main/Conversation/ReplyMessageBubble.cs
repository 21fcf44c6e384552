using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Message;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Message.ReplyMessage;
using BizTalk.Core.Model.Entity.MessageBlock.Text;
using BizTalk.Core.UseCase;
using BizTalk.Emoticon;
using EmoticonKeyboard;
using GalaSoft.MvvmLight.Command;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using EpBase.Logger;
using EpBase.StringHelper;
using EpBase.Rx;
using BizTalk.Core.Model;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// Reply bubble that shows a preview of the original message above the reply text.
	/// </summary>
	public class ReplyMessageBubble : TextBaseMessageBubble
	{
		string _imageSourceUri;
		/// <summary>
		/// Downloads the thumbnail of the original message, if it has one.
		/// </summary>
		TalkUseCase_HttpFileDownload _talkUseCase_HttpFileDownload;

		string _titleText; //< 숙주의 sender.name
		string _previewText;
		string _contentsText; //< 숙주의 preview

		/// <summary>
		/// Emoticon thumbnail shown when the original message is an emoticon.
		/// </summary>
		IEmoticonThumbnailResource _emoticonThumbResource;
		ImageSource _thumbnailImageSource;

		/// <summary>
		/// LongText로 메시지 원본보기 버튼 클릭되었을때, 핸들러를 실행 
		/// </summary>
		RelayCommand<IMessageBubble> _onShowLongTextDetailCommand;

		/// <summary>
		/// 이 메시지가 받은 메시지일 때, 원본 메시지로 이동
		/// </summary>
		RelayCommand<IMessageBubble> _onReplyOriginalMessageClickCommand;

		/// <summary>
		/// The bubble of a reply, which leads to the message it answers.
		/// </summary>
		public ReplyMessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, IMessageEntity message) : base(userContext, message)
		{
			SourceMessageId = ((BizTalk.Core.Model.Entity.MessageEntity)message).ReplyToId;
		}
	}
}
