namespace BizTalk.Helper
{
    /// <summary>
    /// Downloads the files of a conversation to this machine.
    /// </summary>
    public class FileDownloadHelper
    {
    }
}
