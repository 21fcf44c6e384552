namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A file being downloaded or downloaded to this machine.
    /// </summary>
    public partial interface IDownloadFileEntity
    {
    }
}
