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
        /// Messages the signed-in user has not read.
        /// </summary>
        int UnreadCount { get; }
    }
}
