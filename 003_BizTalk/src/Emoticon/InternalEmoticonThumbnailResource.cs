/*
 * A cache entry for one emoticon's thumbnail that holds its metadata, a load state and the
 * reactive image it publishes. Disposing with true disposes the image property, and repeated calls
 * return at once.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Emoticon;
using EpApp.Windows.LogService;
using EpBase.Rx;
using EpBase.Util;
using EpBase.Util.IO;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;
using System.Windows.Media.Imaging;

namespace BizTalk.Emoticon
{
  internal class InternalEmoticonThumbnailResource : DisposableCacheItem<EmoticonThumbnailResource>
  {
    private readonly ILog _log;
    private readonly IEmoticonSDK _emoticonSDK;
    private TalkGetEmoticonThumbnailUseCase _getEmoticonThumbnailUseCase;
    private readonly IFileService _fileService;
    private readonly EmoticonResourceMeta _emoticonResourceMeta;
    private ResourceLoadState _state;
    private readonly RxProperty<BitmapImage> _rxImage;
    private bool _disposed;

    /// <summary>
    /// None until a load starts, Loading while it runs, and Loaded after it ends.
    /// </summary>
    public enum ResourceLoadState
    {
      None,
      Loading,
      Loaded,
    }

    protected override void Dispose(bool disposing)
    {
      if (_disposed)
        return;

      _disposed = true;
      if (disposing)
        _rxImage?.Dispose();
    }
  }
}
