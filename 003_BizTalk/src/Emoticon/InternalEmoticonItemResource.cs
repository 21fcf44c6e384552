/*
 * Loads one emoticon's animation in the background and hands it to the public EmoticonItemResource
 * this object owns. Load moves the state from None to Loading and decodes the file in a
 * thread-pool task. It then posts back to the dispatcher of the thread that built this object to
 * store the animation, mark Loaded and call the resource's Loaded. As a cache item, disposing with
 * true releases the animation and the GIF stream.
 */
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
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Ixravex.Imaging;

namespace BizTalk.Emoticon
{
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
    private readonly EmoticonItemResource _resource;
    /// <summary>
    /// The thread that asked for the resource, where its handlers run.
    /// </summary>
    private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;

    public InternalEmoticonItemResource( EmoticonResourceMeta emoticonResourceMeta )
    {
      _emoticonResourceMeta = emoticonResourceMeta;
      _resource = new EmoticonItemResource(emoticonResourceMeta);
    }

    public EmoticonItemResource Resource => _resource;

    /// <summary>
    /// Decodes the emoticon's WebP file into its animation on a worker thread, once, then hands
    /// it to the resource on the asking thread; a file that does not decode gives no animation.
    /// </summary>
    public void Load()
    {
      // Only the first call starts a load; later calls, during or after it, return.
      if (_state != ResourceLoadState.None)
        return;

      _state = ResourceLoadState.Loading;
      Task.Run(() =>
      {
        // The file is decoded off the calling thread; only the result is handed over.
        var animation = new AnimationItem(_emoticonResourceMeta.FilePath);
        if (!animation.LoadImageResource())
        {
          animation.Dispose();
          animation = null;
        }

        // Handing over on _dispatcher keeps the resource's handler list on one thread. If that
        // thread runs no dispatcher loop, the handover and the handlers never run.
        _dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action(() =>
        {
          _animationItem = animation;
          _state = ResourceLoadState.Loaded;
          _resource.Loaded(animation);
        }));
      });
    }

    public enum ResourceLoadState
    {
      None,
      Loading,
      Loaded,
    }

    /// <summary>
    /// A second call returns at once. Only a call with disposing true releases the animation and
    /// stream; a call with false only marks the object disposed.
    /// </summary>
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
