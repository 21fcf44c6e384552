namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Bubble of a feed message, which opens the feed it previews.
    /// </summary>
    public class FeedMessageBubble : UserMessageBubble
    {
        long? _previewFeedId;

        public long? PreviewFeedId => _previewFeedId;
    }
}
