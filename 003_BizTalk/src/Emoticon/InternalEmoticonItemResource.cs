using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Emoticon;
using EpApp.Windows.LogService;
using EpBase.Util;
using EpBase.Util.IO;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Ixravex.Imaging;

namespace BizTalk.Emoticon
{
  /// <summary>
  /// Cache item wrapping an EmoticonItemResource; holds the animation, sticker, sound path and GIF
  /// stream.
  /// </summary>
  internal class InternalEmoticonItemResource : DisposableCacheItem<EmoticonItemResource>
  {
    private readonly ILog _log;
    private bool _disposed;
    private readonly IEmoticonSDK _emoticonSDK;
    private TalkGetEmoticonImageSoundUseCase _getEmoticonUseCase;
    private AnimationItem _animationItem;
    private BitmapImage _sticker;
    private string _soundFilePath;
    private Stream _gifStream;
    private bool _isGif;
    private ResourceLoadState _state;
    private readonly EmoticonResourceMeta _emoticonResourceMeta;

    /// <summary>
    /// None until a load starts, Loading meanwhile, Loaded afterwards; there is no failure state.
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
      {
        _animationItem?.Dispose();
        _gifStream?.Dispose();
      }
    }
  }
}
