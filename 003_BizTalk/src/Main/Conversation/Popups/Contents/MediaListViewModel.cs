/*
 * Builds the list of a conversation's image media. The constructor first subscribes to the
 * GetFiles signal for the conversation and then sends the request to the main job server. The
 * first matching answer ends the subscription. That answer is processed on the creating thread's
 * synchronization context when one exists. Processing keeps only the files that IsImageFile
 * accepts, adds a MediaEntity for each in the order the signal lists them, marks the list fully
 * loaded and invokes the loaded callback. The image viewer steps through the list by index.
 */
using System;
using System.Linq;
using System.Threading;
using System.Collections.ObjectModel;
using BizTalk.Core.Enums;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Extensions;
using BizTalk.Main.Account.Popups.Menu;
using BizTalk.Message;
using BizTalk.ApiDefs;
using BizTalk.Core.UseCase;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Model;
using BizTalk.Main.Conversation.Popups.Contents.MessengerMessage;
using BizTalk.Main.Conversation.Popups.Contents.Resources;
using BizTalk.MessengerMessage;
using EpBase;
using EpWpfBase;
using GalaSoft.MvvmLight.Messaging;
using SortOrder = BizTalk.Core.Enums.SortOrder;
using System.Windows.Threading;
using Front.Server;
using EpBase.Rx;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using BizTalk.Core.Model.Collection;
using Guard;
using System.Windows;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    [ExcludeFromCodeCoverage]
    public partial class MediaListViewModel : ObservableCollection<MediaEntity>, ISupportIncrementalLoading
    {
        #region Member variables -----------------------------------------------------
        private Action                    _loadedEventAction;
        private Action<long>              _mediaEntityLoaded;
        private Action                    _loadStartedEventAction;
        private readonly int              _getCount;
        private readonly long               _conversationId;
        private readonly IUserContext _userContext;
        private readonly IContentsMediaModel _contentsMediaModel;
        private bool           _initialFileLoadComplete;
        private bool           _hasMoreItems;
        private ObservableCollection<MediaEntity> _selectedItems;            
        private int                    _lastFetchedDataCount;
        private long  _lastInsertedTime;
        private long  _previousInsertedTime;
        #endregion

        /// <summary>
        /// File names of the images that the image viewer shows; other files open in the document
        /// window.
        /// </summary>
        private static readonly string[] _imageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".webp" };

        /// <summary>
        /// The images of the conversation, the oldest first, loaded from the service for the
        /// signed-in user of userContext; loadedEventAction is handed the list once they are in it,
        /// on the thread that made it.
        /// </summary>
        public MediaListViewModel(IUserContext userContext, long conversationId, Action<MediaListViewModel> loadedEventAction)
        {
            _userContext = userContext;
            _conversationId = conversationId;
            // The callback is wrapped so that callers get this list without capturing it
            // themselves.
            _loadedEventAction = () => loadedEventAction(this);
            // The flag is true until the one answer arrives. OnFiles then sets it to false,
            // because that answer carries every file.
            _hasMoreItems = true;

            // Captured during construction, so OnFiles runs on the creating thread. When the value
            // is null, OnFiles runs on the thread that raised the signal.
            var uiContext = SynchronizationContext.Current;
            // The variable is declared before it is assigned, so the handler can dispose of its
            // own subscription.
            IDisposable subscription = null;
            subscription = GlobalApp.Signal.SubscribeEvent<Core.ViewSignal.GetFiles>(signal =>
            {
                // Answers for other conversations are skipped, and the subscription stays open for
                // this conversation's answer.
                if (signal.ConversationId != _conversationId)
                    return;

                // Only one answer is used. Later GetFiles signals no longer reach this list.
                subscription?.Dispose();
                if (uiContext == null)
                    OnFiles(signal);
                else
                    uiContext.Post(_ => OnFiles(signal), null);
            });
            // The request is sent only after the subscription exists, so its answer cannot arrive
            // unobserved.
            GlobalApp.Request.GetFiles(GlobalApp.JobManager.MainJobServer, userContext, conversationId);
        }

        public MediaListViewModel()
        {
        }

        public bool HasMoreItems => _hasMoreItems;

        /// <summary>
        /// Whether the file is an image that the image viewer shows.
        /// </summary>
        public static bool IsImageFile(string fileName)
        {
            // The check ignores case and handles null. "Photo.JPG" gives ".jpg" and is accepted. A
            // null name becomes "", which has no extension and is rejected. "a.tar.gz" gives ".gz"
            // and is rejected.
            return _imageExtensions.Contains(System.IO.Path.GetExtension(fileName ?? "").ToLowerInvariant());
        }

        private void OnFiles(Core.ViewSignal.GetFiles signal)
        {
            // Non-image files are left out here. They are meant for the document window.
            foreach (var file in signal.Files.Where(f => IsImageFile(f.FileName)))
                Add(new MediaEntity(file));
            _hasMoreItems = false;
            _initialFileLoadComplete = true;
            // Invoked after all rows are added, so the callback sees the complete list.
            _loadedEventAction?.Invoke();
        }
    }
}
