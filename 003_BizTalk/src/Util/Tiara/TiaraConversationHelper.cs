namespace BizTalk.Util.Tiara
{
    /// <summary>
    /// Analytics helpers of conversations that the conversation window factory imports statically.
    /// </summary>
    public static class TiaraConversationHelper
    {
    }
}
