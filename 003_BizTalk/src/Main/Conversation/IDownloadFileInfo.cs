/*
 * The read side of a download's URL, name and size; DownloadFileInfo implements it with setters.
 */
using System.Security.Cryptography.X509Certificates;

namespace BizTalk.Main.Conversation
{
    public interface IDownloadFileInfo
    {
        string FileUrl { get; }
        string FileName { get; }
        long FileSize { get; }
    }
}
