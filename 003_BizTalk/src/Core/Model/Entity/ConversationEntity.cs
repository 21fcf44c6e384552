using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// A conversation of the signed-in user as the service lists it.
    /// </summary>
    public class ConversationEntity : IConversationEntity
    {
        public long ConvID { get; set; }
        public ConversationType Type { get; set; }
        public string Title { get; set; }
        public int UnreadCount { get; set; }

        /// <summary>
        /// The last message the signed-in user read, 0 for none; the text of the conversation's
        /// last message, null for none.
        /// </summary>
        public long LastReadMessageId { get; set; }
        public string LastMessage { get; set; }
    }

    /// <summary>
    /// A message of a conversation as the service hands it.
    /// </summary>
    public class MessageEntity : IMessageEntity
    {
        public long Id { get; set; }
        public long ConversationId { get; set; }
        public long SenderId { get; set; }
        public string SenderNickname { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// The emoticon the message shows, and the name of the file it carries; null for none.
        /// </summary>
        public string EmoticonId { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// The reactions to the message, each with the members who gave it.
        /// </summary>
        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.List<long>> Reactions { get; set; }

        /// <summary>
        /// The message this one answers; 0 for none.
        /// </summary>
        public long ReplyToId { get; set; }
    }

    /// <summary>
    /// A message registered as its conversation's notice, with who registered it and when.
    /// </summary>
    public class NoticeEntity : MessageEntity
    {
        public long RegistrantId { get; set; }
        public System.DateTime RegisteredAt { get; set; }
    }
}
