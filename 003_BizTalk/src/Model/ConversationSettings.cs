namespace BizTalk.Model
{
    /// <summary>
    /// The user's settings for one conversation.
    /// </summary>
    public partial class ConversationSettings
    {
    }
}
