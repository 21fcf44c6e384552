namespace BizTalk.Util.Tiara
{
    /// <summary>
    /// Kind of a conversation as the analytics logs name it.
    /// </summary>
    public enum DailyChat1000VChatType
    {
        Unknown,
    }
}
