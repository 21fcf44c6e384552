namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// The message of a conversation that a view is anchored at.
    /// </summary>
    public class MessageAnchor
    {
    }
}
