using BizTalk.ApiDefs;
using BizTalk.Core.Enums;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Collection;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.Environment.Service;
using BizTalk.Event;
using BizTalk.Extensions;
using BizTalk.Model;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Model;
using BizTalk.Main.Conversation.Popups.Contents.MessengerMessage;
using BizTalk.Main.Conversation.Popups.Contents.ViewModel;
using BizTalk.Main.Conversation.Popups.Contents.Resources;
using BizTalk.Main.Resources;
using BizTalk.Main.Resources.Control.Toast.ViewModel;
using BizTalk.Message;
using BizTalk.MessengerMessage;
using BizTalk.Util;
using EpWpfBase.Resources;
using EpdotNet;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Guard;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EpBase.Rx;
using CyvaRa.Enum;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.DesignToolkit.Profile;
using log4net;
using Message = BizTalk.Message.ConversationMessage.Message;
using System.Reactive.Subjects;
using BizTalk.MVVM;
using System.Reactive.Disposables;
using System.Threading;
using BizTalk.Core.Model.Enums;
using BizTalk.Main.ForwardMessage;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    public partial class ImageViewerViewVM : BaseImageViewerVM, INotifyPropertyChanged, IToastableVM, IBaseD2DImageViewerVM
    {
        #region Member variables -----------------------------------------------------
        private static ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly long _conversationId;
        /// <summary>
        /// Minimum number of milliseconds between two navigation steps; a step that comes sooner
        /// than this after _lastNavigateTime can be dropped.
        /// </summary>
        private readonly long _navigateThresholdMs;
        private DateTime _lastNavigateTime;
        private FileDownloadHelper _downloadHelper;

        private IMediaEntity _mediaEntity;
        private long _currentMessageId;
        private IRxUserModel _rxUserModel;

        /// <summary>
        /// Cancels loading of the previous image when the user moves to another item.
        /// </summary>
        private CancellationTokenSource _imageSourceCancellationTokenSource;
        /// <summary>
        /// Stream that holds the current image bytes, kept for as long as the image is shown.
        /// </summary>
        private MemoryStream             _imageMemoryStream;

        private Func<bool>   _isViewerActiveFunc;
        private Action       _closeViewerAction;
        private Action       _showAllContentsAction;
        private Action<bool> _viewerStateChangedAction;
        #endregion

        #region IDownloadable vars
        /// <summary>
        /// Subscriptions tied to the media item being shown, released when the viewer moves to
        /// another one.
        /// </summary>
        private CompositeDisposable _currentMediaCleanupDisposeBag = new CompositeDisposable();

        public override IRxReadOnlyProperty<bool> RxIsEnableWaterMark { get; }
        private readonly IRxReadOnlyProperty<bool> _rxIsSaveEnabled;
        private RxProperty<DownloadStateEnum> _rxDownloadState;

        private IConversationModel _conversationModel;
        private MediaListViewModel                _mediaListModel;

        /// <summary>
        /// Downloaded files cached by key, so going back to an image does not download it again.
        /// </summary>
        private Dictionary<string, DownloadFileCacheEntity> _imageDownloadFileCacheDict;
        private DownloadFileEncryptedCacheItem _d2DnormalImageDownloadFileEncryptedCacheItem;
        private DownloadFileEncryptedCacheItem _noD2dNormalImageDownloadFileEncryptedCacheItem;
        /// <summary>
        /// Chooses between the Direct2D cache item and the normal image cache item.
        /// </summary>
        private bool _useD2DImage;
        private IToastConfig _toastConfig;
        private TalkUseCase_HttpFileDownload _talkUseCase_HttpFileDownload;
        /// <summary>
        /// Static, so the last Direct2D rendering result is shared by all viewer instances.
        /// </summary>
        private static D2DRenderingResultCode _lastRenderingResult;
        #endregion

        #region Commands
        private ICommand _noFunctionCommand;
        private ICommand _onImageViewerSaveCommand;
        private ICommand _onImageViewerOpenFolderCommand;
        private ICommand _onImageViewerForwardCommand;
        private RelayCommand _onMediaJumpCommand;
        private RelayCommand _onShowAllContentsCommand;
        private RelayCommand _onCopyImageCommand;
        private RelayCommand _imageViewerNextMediaCommand;
        private RelayCommand _imageViewerPreviousMediaCommand;
        #endregion
    }
}
