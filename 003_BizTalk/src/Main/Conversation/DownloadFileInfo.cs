/*
 * A settable holder of a download's URL, file name and size, implementing the getter-only
 * IDownloadFileInfo. DownloadableMessageBubble creates one with only the file name set.
 */
using System.Windows;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using EpBase.Logger;

namespace BizTalk.Main.Conversation
{
    public class DownloadFileInfo : IDownloadFileInfo
    {
        string _szDownloadFileURL;
        string _szDownloadFileName;
        long _lDownloadFileSize;

        public string FileUrl { get => _szDownloadFileURL; set => _szDownloadFileURL = value; }
        public string FileName { get => _szDownloadFileName; set => _szDownloadFileName = value; }
        public long FileSize { get => _lDownloadFileSize; set => _lDownloadFileSize = value; }
    }
}
