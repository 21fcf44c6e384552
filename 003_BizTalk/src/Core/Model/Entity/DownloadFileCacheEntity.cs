namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// A downloaded file kept on this machine, so that it is not downloaded again.
    /// </summary>
    public class DownloadFileCacheEntity
    {
    }
}
