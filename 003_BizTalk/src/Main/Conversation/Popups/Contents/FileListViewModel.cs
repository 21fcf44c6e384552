/*
 * An observable collection of FileEntity rows for a conversation's file list, loaded in increments
 * through ISupportIncrementalLoading. Besides the rows, it holds the user context used for
 * requests, the conversation id, callbacks for load start, load end and each loaded entity, and
 * the count and insertion times of the last fetch that mark where the next page begins.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using BizTalk.Core.Enums;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation.Popups.Contents.MessengerMessage;
using BizTalk.Main.Conversation.Popups.Contents.Resources;
using BizTalk.Util;
using BizTalk.Core.Helper;
using EpBase;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    public partial class FileListViewModel : ObservableCollection<FileEntity>, ISupportIncrementalLoading
    {
        /// <summary>
        /// A public field rather than a property, so changes to it raise no notification. Only the
        /// collection it holds notifies.
        /// </summary>
        public ObservableCollection<FileEntity> SelectedFilesEntities;
        private readonly long _conversationId;

        //데이터를 요청할 유저컨텍스트
        private readonly IUserContext _userContext;
        private bool _initialFileLoadComplete;

        private readonly IContentsFileModel _contentsFileModel;
        private Action _loadedEventAction;
        private Action<long> _fileEntityLoaded;
        private Action _loadStartedEventAction;
        private bool _hasMoreItems;

        private int _lastFetchedDataCount;
        private long _lastInsertedTime;
        private long _moreInsertedTime;

        /// <summary>
        /// Incremental loading stops asking for pages once _hasMoreItems is false.
        /// </summary>
        public bool HasMoreItems => _hasMoreItems;
    }
}
