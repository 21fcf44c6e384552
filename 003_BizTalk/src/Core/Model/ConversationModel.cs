/*
 * Keeps a conversation's state on the client in step with the app's signal bus. The constructor
 * subscribes handlers for previews, read updates, notice lists and message lists, then asks for
 * the notices. Each signal is broadcast for every conversation, so each handler first checks the
 * conversation id. Reactive properties carry the sender, notices and unread count to the views,
 * while the plain properties are set by the handlers or by callers. Dispose ends all four
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using EpBase.Rx;

namespace BizTalk.Core.Model
{
    /// <summary>
    /// A conversation as the signed-in user sees it. It follows the service's answers about it: a
    /// preview names the sender of its newest message, the user's reading it clears its unread count,
    /// and its notices and newest message id follow the service.
    /// </summary>
    public class ConversationModel : IConversationModel, IDisposable
    {
        private readonly IUserContext _userContext;
        private readonly RxProperty<IRxUserModel> _rxSender = new RxProperty<IRxUserModel>();
        /// <summary>
        /// Starts as an empty list, so readers see no notices rather than null until the first
        /// answer arrives.
        /// </summary>
        private readonly RxProperty<IReadOnlyList<IMessageEntity>> _rxNotices = new RxProperty<IReadOnlyList<IMessageEntity>>(new IMessageEntity[0]);
        private readonly RxProperty<int> _rxUnreadCount = new RxProperty<int>();
        /// <summary>
        /// Holds every signal subscription; the signal bus keeps calling the handlers until these
        /// are disposed.
        /// </summary>
        private readonly CompositeDisposable _disposables = new CompositeDisposable();

        public ConversationModel(IUserContext userContext, long id, ConversationType type)
        {
            _userContext = userContext;
            Id = id;
            Type = type;
            _disposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.GetPreViewMessage>(OnPreViewMessage));
            _disposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.UpdateLastReadchatlogs>(OnLastReadChatlogsUpdated));
            _disposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.GetNoticeList>(signal =>
            {
                // A failed notice change still publishes the current list, marked failed; such a
                // list is ignored here.
                if (signal.ConversationId == Id && signal.Response.IsSuccess)
                    Notices = signal.Notices;
            }));
            _disposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.GetMessageList>(signal =>
            {
                // Takes the last message of the list as the newest, and Math.Max keeps an older
                // page from moving it back: 50 stays 50 after a page of ids 10 to 20. Empty lists,
                // such as the one a failed send publishes, are skipped.
                if (signal.ConversationId == Id && signal.Messages.Count > 0)
                    MaxMessageId = Math.Max(MaxMessageId, signal.Messages[signal.Messages.Count - 1].Id);
            }));
            // Sent after the subscriptions because the bus does not replay, so an answer published
            // before them would be lost.
            GlobalApp.Request.GetNoticeList(GlobalApp.JobManager.MainJobServer, id);
        }

        public long Id { get; }
        public IUserContext UserContext => _userContext;
        public long LastReadMessageId { get; set; }
        public ConversationType Type { get; }
        public long MaxMessageId { get; set; }
        public bool IsTalkNoneConversationType => Type == ConversationType.TalkNone;
        public bool IsMyTalkConversationType => Type == ConversationType.MyTalk;
        public bool IsPresetBanner { get; set; }
        public bool IsOtherSpaceWarning { get; set; }
        public bool IsBlockUser { get; set; }
        public IRxReadOnlyProperty<IRxUserModel> RxSender => _rxSender;
        public IRxReadOnlyProperty<IReadOnlyList<IMessageEntity>> RxNotices => _rxNotices;
        public IRxReadOnlyProperty<int> RxUnreadCount => _rxUnreadCount;
        public IReadOnlyList<long> Watermarks { get; set; } = new long[0];
        public IReadOnlyList<long> MentionMessageIds { get; set; } = new long[0];

        public IReadOnlyList<IMessageEntity> Notices
        {
            get => _rxNotices.Value;
            set => _rxNotices.Value = value;
        }

        /// <summary>
        /// Writes the reactive count, so subscribers such as a total over all conversations see
        /// each change.
        /// </summary>
        public int UnreadCount
        {
            get => _rxUnreadCount.Value;
            set => _rxUnreadCount.Value = value;
        }

        private void OnPreViewMessage(ViewSignal.GetPreViewMessage signal)
        {
            if (signal.ConversationId == Id && signal.Response.IsSuccess)
                _rxSender.Value = _userContext.UserModelProvider.GetUserModel(signal.PreViewMessage.SenderId);
        }

        /// <summary>
        /// Every message is read now by the user, so no mention is left to jump to; another member's
        /// reading moves only how far each member has read.
        /// </summary>
        private void OnLastReadChatlogsUpdated(ViewSignal.UpdateLastReadchatlogs signal)
        {
            if (signal.ConversationId != Id || !signal.Response.IsSuccess)
                return;

            Watermarks = signal.Watermarks;
            if (signal.UserId != _userContext.UserId)
                return;
            LastReadMessageId = signal.LastReadMessageId;
            MentionMessageIds = new long[0];
            _rxUnreadCount.Value = 0;
        }

        public void Dispose()
        {
            // After this no signal updates the model, not even a notice answer that is still
            // pending.
            _disposables.Dispose();
        }
    }
}
