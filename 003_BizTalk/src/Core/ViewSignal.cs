using System.Collections.Generic;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using EpBase;

namespace BizTalk.Core
{
    /// <summary>
    /// Answers of the service that views subscribe to.
    /// </summary>
    public static class ViewSignal
    {
        /// <summary>
        /// The last message of a conversation, shown to one who has not joined it.
        /// </summary>
        public class GetPreViewMessage
        {
            public long ConversationId { get; set; }
            public PreViewMessageEntity PreViewMessage { get; set; }
            public Result Response { get; set; }
        }

        /// <summary>
        /// A user has read a conversation up to its last message.
        /// </summary>
        public class UpdateLastReadchatlogs
        {
            public long ConversationId { get; set; }
            public long UserId { get; set; }
            public long LastReadMessageId { get; set; }

            /// <summary>
            /// How far each member has read, after the update.
            /// </summary>
            public IReadOnlyList<long> Watermarks { get; set; }
            public Result Response { get; set; }
        }
    
        /// <summary>
        /// The signed-in user added or took back a reaction to a message.
        /// </summary>
        public class UpdateMessageReaction
        {
            public long ConversationId { get; set; }
            public long MessageId { get; set; }
            public long UserId { get; set; }
            public string Reaction { get; set; }
            public bool Add { get; set; }
            public Result Response { get; set; }
        }

        /// <summary>
        /// A user left a conversation.
        /// </summary>
        public class LeaveConversation
        {
            public long ConversationId { get; set; }
            public long UserId { get; set; }
            public Result Response { get; set; }
        }
    
        /// <summary>
        /// The conversations of the signed-in user.
        /// </summary>
        public class GetConversationList
        {
            public long UserId { get; set; }
            public IReadOnlyList<IConversationEntity> Conversations { get; set; }
            public Result Response { get; set; }
        }

        /// <summary>
        /// Messages of a conversation, the oldest first: those loaded, or those just written.
        /// </summary>
        public class GetMessageList
        {
            public long ConversationId { get; set; }

            /// <summary>
            /// The messages are those just before this id, for the list that starts there; 0 for
            /// others.
            /// </summary>
            public long BeforeId { get; set; }

            /// <summary>
            /// The messages are all those after this id; 0 for those just written or forwarded.
            /// </summary>
            public long AfterId { get; set; }
            public IReadOnlyList<IMessageEntity> Messages { get; set; }
            public Result Response { get; set; }
        }

        /// <summary>
        /// The notices of a conversation, the newest first, after a change or when asked for.
        /// </summary>
        public class GetNoticeList
        {
            public long ConversationId { get; set; }
            public IReadOnlyList<NoticeEntity> Notices { get; set; }
            public Result Response { get; set; }
        }

        /// <summary>
        /// The messages or members of a conversation changed on the service: the members told.
        /// </summary>
        public class ConversationChanged
        {
            public long ConversationId { get; set; }
            public IReadOnlyList<long> MemberIds { get; set; }
        }

        /// <summary>
        /// The files of a conversation, downloaded.
        /// </summary>
        public class GetFiles
        {
            public long ConversationId { get; set; }
            public IReadOnlyList<Model.Entity.Interface.MessageBlock.IBlockFileEntity> Files { get; set; }
            public Result Response { get; set; }
        }
    }
}
