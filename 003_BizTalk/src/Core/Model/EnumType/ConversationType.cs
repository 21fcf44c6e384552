namespace BizTalk.Core.Model.EnumType
{
    /// <summary>
    /// Kind of a conversation.
    /// </summary>
    public enum ConversationType
    {
        Direct,
        Group,

        /// <summary>
        /// The signed-in user alone.
        /// </summary>
        MyTalk,

        /// <summary>
        /// An open conversation the signed-in user has not joined.
        /// </summary>
        TalkNone,
    }
}
