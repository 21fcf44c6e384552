using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
	public partial class MessageListViewModel : ObservableCollection<IMessageBubble>, ISupportIncrementalLoading, IUnreadCountDelegate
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

		IConversationModel _ownerConversationModel;
		TalkGetMessageListUseCase _talkGetMessageListUse;

		/// <summary>
		/// Most recent and last read message ids, used to place loading and unread counts.
		/// </summary>
		long _recentMessageId;
		long _lastReadMessageId;
		/// <summary>
		/// Message that plays the jump animation after a move to it.
		/// </summary>
		BaseBubble _jumpAnimationMessage;
	}
}
