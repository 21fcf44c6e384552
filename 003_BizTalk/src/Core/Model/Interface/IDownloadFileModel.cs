namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// A file being downloaded to this computer.
    /// </summary>
    public interface IDownloadFileModel
    {
    }

    /// <summary>
    /// Where a file's download stands.
    /// </summary>
    public enum DownloadStateEnum
    {
    }
}
