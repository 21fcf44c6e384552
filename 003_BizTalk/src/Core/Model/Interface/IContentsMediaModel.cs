namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// The pictures and videos shared in a conversation, fetched page by page.
    /// </summary>
    public interface IContentsMediaModel
    {
    }
}
