namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// One message of a conversation.
    /// </summary>
    public partial interface IMessageEntity
    {
    }
}
