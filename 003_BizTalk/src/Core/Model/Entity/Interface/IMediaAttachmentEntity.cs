namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// One picture or video of a media message.
    /// </summary>
    public partial interface IMediaAttachmentEntity
    {
    }
}
