namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Which end of the list a jump heads for.
    /// </summary>
    public enum JumpToDirection
    {
        Top,
        Bot,
    }
}
