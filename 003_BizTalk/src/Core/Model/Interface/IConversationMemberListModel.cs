namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// The members of a conversation.
    /// </summary>
    public interface IConversationMemberListModel
    {
    }
}
