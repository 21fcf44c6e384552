namespace BizTalk.Message.ConversationMessage
{
    /// <summary>
    /// A message of a conversation as the messenger hands it between views.
    /// </summary>
    public class Message
    {
    }
}
