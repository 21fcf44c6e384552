namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A conversation of the signed-in user as the service lists it.
    /// </summary>
    public partial interface IConversationEntity
    {
        long ConvID { get; }
        BizTalk.Core.Model.EnumType.ConversationType Type { get; }

        /// <summary>
        /// The names of the other members; the user's own for the user's own chat.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Messages the signed-in user has not read.
        /// </summary>
        int UnreadCount { get; }

        /// <summary>
        /// The last message the signed-in user read, 0 for none.
        /// </summary>
        long LastReadMessageId { get; }

        /// <summary>
        /// The text of the conversation's last message; null for none.
        /// </summary>
        string LastMessage { get; }
    }
}
