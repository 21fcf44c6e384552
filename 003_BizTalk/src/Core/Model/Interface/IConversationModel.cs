namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// A conversation as the views see it.
    /// </summary>
    public partial interface IConversationModel
    {
    }
}
