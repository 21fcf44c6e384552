namespace BizTalk.Main.Member.Collection.Module
{
    /// <summary>
    /// Picks the members invited to a conversation.
    /// </summary>
    public class InviteSelectModule
    {
    }
}
