/*
 * Keeps one emoticon manager per user context and caches each emoticon's loaded resource by id.
 * Get returns the manager for a context, making it on first use under a lock on the shared map. On
 * a cache miss, GetItemResource finds the emoticon's metadata among those the SDK reads from the
 * Emoticons folder under the app's base directory, then caches a new loader and starts it. Dispose
 * marks the manager, removes it from the map, and releases its subscriptions and both caches. A
 * later Get for the same context makes a fresh manager.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Emoticon;
using BizTalk.Helper;
using BizTalk.Helper.ObnenixAccount;
using EpApp.Windows.LogService;
using EpBase;
using EpBase.Dependencies;
using EpBase.Util;
using EpBase.Util.Discoveries;
using EpBase.Util.IO;
using ObnenixEmoticon;
using ObnenixEmoticon.Api;
using ObnenixEmoticon.Api.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Threading;

namespace BizTalk.Emoticon
{
  internal sealed partial class EmoticonResourceManager : IDisposable
  {
    /// <summary>
    /// Static and shared by all threads; each read and write takes a lock on this dictionary. Keys
    /// are matched with IUserContext's Equals and GetHashCode.
    /// </summary>
    private static Dictionary<IUserContext, EmoticonResourceManager> _emoticonResources 
      = new Dictionary<IUserContext, EmoticonResourceManager>();

    public delegate void EmoticonEvent(IEmoticonItem emoticon);
    private readonly ILog _log;

    /// <summary>
    /// Keyed by emoticon id, and disposed along with the manager.
    /// </summary>
    private readonly DictionaryForDisposableCache<string, InternalEmoticonItemResource>
      _emoticonResourceMap;

    private readonly DictionaryForDisposableCache<string, InternalEmoticonThumbnailResource>
      _emoticonThumbnailMap;

    private readonly IEnumerable<IEmoticonItem> _myEmbeddedList;
    private List<IEmoticonItem> _emoticonItemList;
    private List<IEmoticonItem> _itemAccCheckQueue;
    private List<IEmoticonItem> _itemAccCheckCompleteList;
    private SdkMain _sdkMain;
    private IObnenixAccountFacade _obnenixAccountFacade;
    private readonly CompositeDisposable _compositeDisposable;
    private DateTime _lastGetItemListTime;
    private static readonly TimeSpan _emoticonListReloadTime = TimeSpan.FromMinutes(5);
    private readonly IFileService _fileService;
    private readonly IDirectroyService _directoryService;
    private string _lastAccessToken;
    private readonly List<int> _jalneriaDefaultList;
    private bool _sdkInitialized;
    private EmoticonEvent _event;
    private bool _disposed;
    private readonly IPathService _pathService;
    private readonly IUserContext _userContext;

    private EmoticonResourceManager(IUserContext userContext)
    {
      _userContext = userContext;
      // The SDK reads from the Emoticons folder under the app's base directory; for an app in
      // C:\App, that is C:\App\Emoticons.
      _sdkMain = new SdkMain(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Emoticons"));
      _compositeDisposable = new CompositeDisposable();
      _emoticonResourceMap = new DictionaryForDisposableCache<string, InternalEmoticonItemResource>();
      _emoticonThumbnailMap = new DictionaryForDisposableCache<string, InternalEmoticonThumbnailResource>();
    }

    /// <summary>
    /// The manager of the user's emoticons, made the first time it is asked for.
    /// </summary>
    public static EmoticonResourceManager Get(IUserContext userContext)
    {
      lock (_emoticonResources)
      {
        // Under the lock, lookup and insert are one step, so two threads asking for the same
        // context get the same manager.
        if (!_emoticonResources.TryGetValue(userContext, out EmoticonResourceManager manager))
          _emoticonResources[userContext] = manager = new EmoticonResourceManager(userContext);
        return manager;
      }
    }

    /// <summary>
    /// The emoticons of the packs the SDK reads.
    /// </summary>
    public IReadOnlyList<EmoticonResourceMeta> Emoticons => _sdkMain.GetEmoticons();

    /// <summary>
    /// The resource of the emoticon with the id, loading the first time it is asked for; null
    /// for an emoticon no pack holds.
    /// </summary>
    public IEmoticonItemResource GetItemResource(string emoticonId)
    {
      if (!_emoticonResourceMap.TryGetValue(emoticonId, out InternalEmoticonItemResource resource))
      {
        // Each miss calls GetEmoticons again and searches the list in order, comparing ids
        // exactly.
        EmoticonResourceMeta meta = Emoticons.FirstOrDefault(e => e.Id == emoticonId);
        if (meta == null)
          return null;
        // The loader is cached before Load starts, so a second request for the same id during
        // loading gets the same resource, which runs its handlers when loading ends.
        _emoticonResourceMap[emoticonId] = resource = new InternalEmoticonItemResource(meta);
        // Load returns at once and the media arrives later, so callers wait with OnResourceLoaded
        // on the returned resource.
        resource.Load();
      }
      return resource.Resource;
    }

    /// <summary>
    /// Releases the cached resources and takes this manager out of the per-user map.
    /// </summary>
    public void Dispose()
    {
      // Calls after the first do nothing.
      if (_disposed)
        return;

      _disposed = true;
      // Once the context is removed here, a new Get for it builds a new manager.
      lock (_emoticonResources)
        _emoticonResources.Remove(_userContext);
      _compositeDisposable.Dispose();
      _emoticonResourceMap.Dispose();
      _emoticonThumbnailMap.Dispose();
    }
  }
}
