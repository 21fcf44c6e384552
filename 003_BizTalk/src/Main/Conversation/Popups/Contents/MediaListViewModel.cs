using System;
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
        /// <summary>
        /// Number of items asked for in each request.
        /// </summary>
        private readonly int              _getCount;
        private readonly long               _conversationId;
        private readonly IUserContext _userContext;
        private readonly IContentsMediaModel _contentsMediaModel;
        private bool           _initialFileLoadComplete;
        private bool           _hasMoreItems;
        /// <summary>
        /// Items that are selected at the moment, kept apart from the loaded list.
        /// </summary>
        private ObservableCollection<MediaEntity> _selectedItems;            
        /// <summary>
        /// Size of the last fetch; a result smaller than _getCount suggests the end of the list.
        /// </summary>
        private int                    _lastFetchedDataCount;
        /// <summary>
        /// Oldest and previous inserted times are kept as paging cursors for the next fetch.
        /// </summary>
        private long  _lastInsertedTime;
        private long  _previousInsertedTime;
        #endregion

        public bool HasMoreItems => _hasMoreItems;
    }
}
