namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// The files shared in a conversation, fetched page by page.
    /// </summary>
    public interface IContentsFileModel
    {
    }
}
