namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Works out what a click on a message leads to.
    /// </summary>
    public class ConversationMessageProcessor
    {
        /// <summary>
        /// The id of the message a reply quotes; 0 when the original is gone.
        /// </summary>
        public long ProcessOnReplyMessageClicked(IMessageBubble bubble)
        {
            return bubble?.SourceMessageId ?? 0;
        }
    }
}
