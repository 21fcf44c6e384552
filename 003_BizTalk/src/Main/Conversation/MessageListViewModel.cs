using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Windows.Threading;
using BizTalk.Core;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Entity.Attachment;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.Attachment;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Message;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Policy;
using BizTalk.Core.Profile.Context.Talk;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Message.Send;
using BizTalk.Core.UseCase;
using BizTalk.Core.ViewModel.ViewModel;
using BizTalk.Main.Profile.Context.LoginContext;
using BizTalk.Main.Profile.Context.ToastContext;
using BizTalk.Main.Profile.Context.ToastContext.Type;
using BizTalk.Model;
using BizTalk.Normalization.Model;
using BizTalk.Utility;
using EpBase;
using EpBase.Logger;
using EpBase.Rx;
using GalaSoft.MvvmLight.Threading;

namespace BizTalk.Main.Conversation
{
	/// <summary>
	/// 메세지 리스트용 ViewModel
	/// </summary>
	public partial class MessageListViewModel : ObservableCollection<IMessageBubble>, ISupportIncrementalLoading, IUnreadCountDelegate, BizTalk.Resources.Controls.IListBoxDataSource
	{
		/// <summary>
		/// Drafts not yet sent, shown alongside the loaded messages.
		/// </summary>
		IDraftMessageListModel _draftMessageList;
		/// <summary>
		/// Draft models looked up by a string key.
		/// </summary>
		Dictionary<string, IDraftMessageModel> _dicDraftMessageModels;

		IUserContext _userContext;

		Action OnClearCompletely;
		/// <summary>
		/// Callbacks raised when the first load and later incremental loads finish.
		/// </summary>
		Action<Result> OnInitialRequestCompleted;
		Action<Result> OnIncrementalLoadCompleted;
		Action<Result> OnIncrementalLoadWithNewMessagesCompleted;
		Action<IMessageBubble> OnMessageSent;

		/// <summary>
		/// Incremental loading should wait until this initial load has completed.
		/// </summary>
		bool _bInitialMessageLoadComplete;
		bool _bHasJoinConversation;

		/// <summary>
		/// A reset at the top dropped the newest messages; they come back when asked for.
		/// </summary>
		bool _bNewestDropped;

		IConversationModel _ownerConversationModel;
		TalkGetMessageListUseCase _talkGetMessageListUse;

		/// <summary>
		/// The message the list is loaded around, and the last read message id, used to place loading
		/// and unread counts.
		/// </summary>
		long _jumpToMessageId;
		long _lastReadMessageId;
		/// <summary>
		/// Message that plays the jump animation after a move to it.
		/// </summary>
		BaseBubble _jumpAnimationMessage;

		/// <summary>
		/// Most bubbles a list keeps; a reset drops those beyond it from the other end.
		/// </summary>
		const int MaxBubbleCount = 300;

		/// <summary>
		/// The last message read when the conversation was opened; the unread mark goes after it.
		/// </summary>
		internal long _lastReadMessageIdOnConversationOpen;

		/// <summary>
		/// A list to be loaded around the message; 0 to load the newest.
		/// </summary>
		public MessageListViewModel(long jumpToMessageId)
		{
			_jumpToMessageId = jumpToMessageId;
			_dicDraftMessageModels = new Dictionary<string, IDraftMessageModel>();
		}

		/// <summary>
		/// The message the list is loaded around; 0 for the newest.
		/// </summary>
		public long JumpToMessageId => _jumpToMessageId;

		public IConversationModel OwnerConversationModel
		{
			get => _ownerConversationModel;
			set
			{
				bool first = _ownerConversationModel == null && value != null;
				_ownerConversationModel = value;
				if (first)
				{
					_userContext = value.UserContext;
					GlobalApp.Signal.SubscribeEvent<ViewSignal.GetMessageList>(OnMessageList);
					GlobalApp.Request.GetMessageList(GlobalApp.JobManager.MainJobServer, value.Id, 0);
				}
			}
		}

		/// <summary>
		/// Messages of the conversation that the list does not hold yet go after those it holds,
		/// whichever window wrote them; the first load keeps the newest the list holds at most, or
		/// from the message it is loaded around when that is older. Older messages asked for by the
		/// list go before those it holds. A list whose newest were dropped takes only the messages
		/// after its last one.
		/// </summary>
		void OnMessageList(ViewSignal.GetMessageList signal)
		{
			if (signal.ConversationId != _ownerConversationModel.Id || !signal.Response.IsSuccess)
				return;

			if (signal.BeforeId != 0)
			{
				if (Count > 0 && this[0].MessageId == signal.BeforeId)
				{
					for (int i = 0; i < signal.Messages.Count; i++)
						Insert(i, CreateBubble(signal.Messages[i]));
				}
				return;
			}

			long lastId = Count == 0 ? 0 : this[Count - 1].MessageId;
			if (_bNewestDropped && signal.AfterId != lastId)
				return;
			_bNewestDropped = false;
			var messages = signal.Messages.Where(m => m.Id > lastId).ToList();
			if (!_bInitialMessageLoadComplete)
			{
				int start = Math.Max(0, messages.Count - MaxBubbleCount);
				int jumpIndex = messages.FindIndex(m => m.Id == _jumpToMessageId);
				messages = messages.Skip(jumpIndex >= 0 ? Math.Min(start, jumpIndex) : start).ToList();
			}
			foreach (var message in messages)
				Add(CreateBubble(message));
			_bInitialMessageLoadComplete = true;
		}

		/// <summary>
		/// Asks for the messages just before the first one the list holds.
		/// </summary>
		public void LoadOlder()
		{
			if (Count > 0)
				GlobalApp.Request.GetMessageListBefore(GlobalApp.JobManager.MainJobServer, _ownerConversationModel.Id, this[0].MessageId, MaxBubbleCount);
		}

		/// <summary>
		/// Asks for the messages after the last one the list holds, once its newest were dropped.
		/// </summary>
		public void LoadNewer()
		{
			if (_bNewestDropped)
				GlobalApp.Request.GetMessageList(GlobalApp.JobManager.MainJobServer, _ownerConversationModel.Id, this[Count - 1].MessageId);
		}

		/// <summary>
		/// The bubble of the message's kind: an image, another file, an emoticon, a reply, or text.
		/// </summary>
		IMessageBubble CreateBubble(IMessageEntity message)
		{
			var entity = (BizTalk.Core.Model.Entity.MessageEntity)message;
			if (entity.FileName != null)
				return BizTalk.Main.Conversation.Popups.Contents.MediaListViewModel.IsImageFile(entity.FileName) ? (IMessageBubble)new ImageMessageBubble(_userContext, message) : new FileMessageBubble(_userContext, message);
			if (entity.EmoticonId != null)
				return new EmoticonMessageBubble(_userContext, message);
			if (entity.ReplyToId != 0)
				return new ReplyMessageBubble(_userContext, message);
			return new MessageBubble(_userContext, message);
		}

		/// <summary>
		/// Until the service's messages have come, the list holds those kept on this computer.
		/// </summary>
		public bool IsInitFromDatabase => !_bInitialMessageLoadComplete;

		/// <summary>
		/// More messages are to come until the first load completes.
		/// </summary>
		public bool HasMoreItems => !_bInitialMessageLoadComplete;

		/// <summary>
		/// Members who have not read the message yet.
		/// </summary>
		public int GetUnreadCount(long messageId)
		{
			return _ownerConversationModel?.Watermarks.Count(readId => readId < messageId) ?? 0;
		}

		public int GetUnreadCount(IMessageEntity message)
		{
			return GetUnreadCount(message.Id);
		}

		/// <summary>
		/// Keeps the bubbles nearest the given end, cleaning up those beyond the most the list keeps.
		/// </summary>
		public void ResetFrom(BizTalk.Resources.Controls.ScrollPosition position)
		{
			while (Count > MaxBubbleCount)
			{
				int index = position == BizTalk.Resources.Controls.ScrollPosition.Top ? Count - 1 : 0;
				_bNewestDropped |= index > 0;
				var bubble = this[index];
				RemoveAt(index);
				bubble.Cleanup();
			}
		}
	}
}
