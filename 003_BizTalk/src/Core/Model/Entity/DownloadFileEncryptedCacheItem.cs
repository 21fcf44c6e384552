namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// A downloaded file kept encrypted on this machine while it is shown.
    /// </summary>
    public class DownloadFileEncryptedCacheItem
    {
    }
}
