namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A message that a search found.
    /// </summary>
    public interface ISearchMessageEntity
    {
    }

    /// <summary>
    /// An attachment that a search found.
    /// </summary>
    public interface ISearchAttachmentEntity
    {
    }
}
