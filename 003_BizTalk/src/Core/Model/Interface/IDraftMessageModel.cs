namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// A message being composed or sent that the service has not confirmed yet.
    /// </summary>
    public interface IDraftMessageModel
    {
        /// <summary>
        /// Id of the send request, until the service confirms the message.
        /// </summary>
        string RequestId { get; }
    }

    /// <summary>
    /// A draft that sends a file.
    /// </summary>
    public interface IFileDraftMessageModel : IDraftMessageModel
    {
    }

    /// <summary>
    /// A draft that sends images.
    /// </summary>
    public interface IImageDraftMessageModel : IDraftMessageModel
    {
    }

    /// <summary>
    /// The drafts of one conversation, in the order they were made.
    /// </summary>
    public interface IDraftMessageListModel
    {
    }

    /// <summary>
    /// A file attached to a draft, uploaded to the service.
    /// </summary>
    public interface IAttachFileModel
    {
    }
}
