/*
 * Exposes one emoticon's loaded media (animation, sticker, sound path, GIF flag) and lets callers
 * wait for loading to finish. OnResourceLoaded runs a handler at once if loading is done, or
 * queues it otherwise. The internal Loaded call stores the animation, marks the resource loaded,
 * then runs and drops each queued handler. No lock guards the queue; its loader calls Loaded on
 * the dispatcher of the thread that built the loader, so both calls meet on that thread.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Emoticon;
using EpApp.Windows.LogService;
using EpBase.Util.IO;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using Ixravex.Imaging;

namespace BizTalk.Emoticon
{
  public interface IEmoticonItemResource
  {
    EmoticonResourceMeta ResourceMeta { get; }
    AnimationItem Animation { get; }
    BitmapImage Sticker { get; }
    bool IsGif { get; }
    string SoundFilePath { get; }
    void OnResourceLoaded( Action<IEmoticonItemResource> handler );
  }

  public partial class EmoticonItemResource : IEmoticonItemResource
  {
    private readonly EmoticonResourceMeta _emoticonResourceMeta;
    private AnimationItem _animation;
    private BitmapImage _sticker;
    private string _soundFilePath;
    private Stream _gifStream;
    private bool _isGif;
    /// <summary>
    /// Set once and never cleared; handlers added after that run synchronously.
    /// </summary>
    private bool _bLoaded;
    /// <summary>
    /// Created for the first queued handler, and set back to null once the handlers have run.
    /// </summary>
    private List<Action<IEmoticonItemResource>> _loadedHandlers;

    public EmoticonItemResource( EmoticonResourceMeta emoticonResourceMeta )
    {
      _emoticonResourceMeta = emoticonResourceMeta;
    }

    public EmoticonResourceMeta ResourceMeta => _emoticonResourceMeta;

    public AnimationItem Animation => _animation;

    public BitmapImage Sticker => _sticker;

    public bool IsGif => _isGif;

    public string SoundFilePath => _soundFilePath;

    public void OnResourceLoaded( Action<IEmoticonItemResource> handler )
    {
      if (_bLoaded)
      {
        handler(this);
        return;
      }

      if (_loadedHandlers == null)
        _loadedHandlers = new List<Action<IEmoticonItemResource>>();
      _loadedHandlers.Add(handler);
    }

    /// <summary>
    /// Takes the loaded animation, null when the file did not decode, and runs the waiting
    /// handlers.
    /// </summary>
    internal void Loaded( AnimationItem animation )
    {
      _animation = animation;
      _bLoaded = true;
      // Handlers run in the order they were added. Example: two handlers queued before loading
      // both run here, and a third added later runs at once inside OnResourceLoaded.
      _loadedHandlers?.ForEach(handler => handler(this));
      _loadedHandlers = null;
    }
  }
}
