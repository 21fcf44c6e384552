/*
 * A user message bubble that adds a private submitted flag.
 */
namespace BizTalk.Main.Conversation
{
    public class BlockBubble : UserMessageBubble
    {
        private bool _isSubmitted;
    }
}
