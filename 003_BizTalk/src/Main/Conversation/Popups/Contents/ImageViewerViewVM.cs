using BizTalk.ApiDefs;
using BizTalk.Core.Enums;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Collection;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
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
        private string                   _imageLocalFilePath;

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

        /// <summary>
        /// Shows the image of mediaEntity, one of the conversation's media in mediaListModel; the
        /// previous and next buttons step through that list, no faster than one step every
        /// navigateThresholdMs milliseconds. After a viewer failed to draw with Direct2D, later
        /// viewers start on the normal image path. Each image is downloaded as the signed-in user of
        /// userContext; a click in the image tells viewerStateChangedAction to activate the viewer
        /// when isViewerActiveFunc says it is not.
        /// </summary>
        public ImageViewerViewVM(long conversationId, MediaListViewModel mediaListModel, IMediaEntity mediaEntity, long navigateThresholdMs,
            IUserContext userContext = null, Func<bool> isViewerActiveFunc = null, Action<bool> viewerStateChangedAction = null)
        {
            _conversationId = conversationId;
            _mediaListModel = mediaListModel;
            _mediaEntity = mediaEntity;
            _navigateThresholdMs = navigateThresholdMs;
            _downloadHelper = userContext == null ? null : new FileDownloadHelper(userContext);
            _isViewerActiveFunc = isViewerActiveFunc;
            _viewerStateChangedAction = viewerStateChangedAction;
            LoadImage();
            _lastNavigateTime = DateTime.MinValue;
            UseD2DImage = _lastRenderingResult == D2DRenderingResultCode.NoError;

            // More media loaded into the list can give the current image a neighbour.
            _mediaListModel.CollectionChanged += MediaListModel_CollectionChanged;
            Disposables.Add(Disposable.Create(() => _mediaListModel.CollectionChanged -= MediaListModel_CollectionChanged));
        }

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// The media whose image is shown now.
        /// </summary>
        public IMediaEntity CurrentMediaEntity => _mediaEntity;

        /// <summary>
        /// The downloaded file of the image shown, which the Direct2D control loads.
        /// </summary>
        public string ImageLocalFilePath
        {
            get => _imageLocalFilePath;
            private set => SetProperty(ref _imageLocalFilePath, value);
        }

        #region IBaseD2DImageViewerVM

        /// <summary>
        /// Asks the Direct2D control to copy the image it shows; true when it did.
        /// </summary>
        public event Func<bool> BitmapCopyToClipboard;

        public Action PreviousMediaBtnStatusChanged { get; set; }

        public Action NextMediaBtnStatusChanged { get; set; }

        public Action<bool> UseD2DImageChanged { get; set; }

        /// <summary>
        /// The control switches between Direct2D and the normal image with this view model.
        /// </summary>
        bool IBaseD2DImageViewerVM.UseD2DImage
        {
            get => UseD2DImage;
            set
            {
                if (UseD2DImage == value)
                    return;

                UseD2DImage = value;
                UseD2DImageChanged?.Invoke(value);
                if (!value && _imageMemoryStream != null)
                    LoadNormalImage();
            }
        }

        /// <summary>
        /// The control decoded the image: loading is complete, and the image is turned as its
        /// stored orientation says.
        /// </summary>
        public void ImageSourceLoaded(Action<System.Windows.Media.Imaging.Rotation> action)
        {
            IsImageLoadComplete = true;
            action(GetStoredRotation(_imageMemoryStream));
        }

        /// <summary>
        /// A click in the Direct2D control does not reach WPF, so a viewer that is not active is
        /// told to become so.
        /// </summary>
        public void MouseButtonUp()
        {
            if (_isViewerActiveFunc != null && !_isViewerActiveFunc())
                _viewerStateChangedAction?.Invoke(true);
        }

        public void PrevButtonClicked()
        {
            NavigateTo(_mediaListModel.IndexOf(_mediaEntity as MediaEntity) - 1);
        }

        /// <summary>
        /// There is an earlier media in the list.
        /// </summary>
        public bool ImageViewerPreviousMediaButtonCanExecute()
        {
            return _mediaListModel.IndexOf(_mediaEntity as MediaEntity) > 0;
        }

        public void NextButtonClicked()
        {
            NavigateTo(_mediaListModel.IndexOf(_mediaEntity as MediaEntity) + 1);
        }

        /// <summary>
        /// There is a later media in the list.
        /// </summary>
        public bool ImageViewerNextMediaButtonCanExecute()
        {
            int index = _mediaListModel.IndexOf(_mediaEntity as MediaEntity);
            return index >= 0 && index < _mediaListModel.Count - 1;
        }

        /// <summary>
        /// Direct2D could not draw the image: the result is kept for later viewers, and this one
        /// goes on with the normal image.
        /// </summary>
        public void BizTalkD2DImage_D2DRenderingFailed(object sender, CyvaRa.D2DRenderingFailedEventArgs e)
        {
            _lastRenderingResult = e.D2DRenderingResultCode;
            Log.Warn($"D2D rendering failed: {e.D2DRenderingResultCode}, hr=0x{e.HResult:X8}");
            ((IBaseD2DImageViewerVM)this).UseD2DImage = false;
        }

        #endregion

        #region Commands

        public ICommand ImageViewerPreviousMediaCommand => _imageViewerPreviousMediaCommand ?? (_imageViewerPreviousMediaCommand = new RelayCommand(PrevButtonClicked, ImageViewerPreviousMediaButtonCanExecute));

        public ICommand ImageViewerNextMediaCommand => _imageViewerNextMediaCommand ?? (_imageViewerNextMediaCommand = new RelayCommand(NextButtonClicked, ImageViewerNextMediaButtonCanExecute));

        /// <summary>
        /// Copies the image shown to the clipboard.
        /// </summary>
        public ICommand OnCopyImageCommand => _onCopyImageCommand ?? (_onCopyImageCommand = new RelayCommand(() =>
        {
            if (BitmapCopyToClipboard?.Invoke() != true)
                Log.Warn("the image could not be copied to the clipboard");
        }));

        #endregion

        /// <summary>
        /// Shows the media at index of the list, when there is one there and the last step was
        /// not too recent.
        /// </summary>
        private void NavigateTo(int index)
        {
            if (index < 0 || index >= _mediaListModel.Count)
                return;

            DateTime now = DateTime.Now;
            if ((now - _lastNavigateTime).TotalMilliseconds < _navigateThresholdMs)
                return;

            _lastNavigateTime = now;
            _mediaEntity = _mediaListModel[index];
            IsImageLoadComplete = false;
            NotifyPropertyChanged(nameof(CurrentMediaEntity));
            NotifyMediaButtonStatusChanged();
            LoadImage();
        }

        /// <summary>
        /// Downloads the image shown and hands it to the Direct2D control, or to the normal image
        /// when Direct2D is off; a download that ends after a step to another image is dropped.
        /// </summary>
        private void LoadImage()
        {
            var media = _mediaEntity as MediaEntity;
            if (_downloadHelper == null || media == null)
                return;

            _downloadHelper.Download(_conversationId, media.MessageId, path =>
            {
                if (path == null || _mediaEntity != media)
                    return;

                _imageMemoryStream?.Dispose();
                _imageMemoryStream = new MemoryStream(File.ReadAllBytes(path));
                ImageLocalFilePath = path;
                if (!UseD2DImage)
                    LoadNormalImage();
            });
        }

        /// <summary>
        /// The image shown without Direct2D, decoded by WPF.
        /// </summary>
        private void LoadNormalImage()
        {
            NoD2DImageModel?.Dispose();
            var stream = new MemoryStream(_imageMemoryStream.ToArray());
            NoD2DImageModel = new ImageViewerImageModel
            {
                ImageStream = stream,
                NormalImageSource = System.Windows.Media.Imaging.BitmapFrame.Create(stream, System.Windows.Media.Imaging.BitmapCreateOptions.None, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad),
                RxApplyImageSource = true,
            };
            IsImageLoadComplete = true;
        }

        private void MediaListModel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyMediaButtonStatusChanged();
        }

        private void NotifyMediaButtonStatusChanged()
        {
            PreviousMediaBtnStatusChanged?.Invoke();
            NextMediaBtnStatusChanged?.Invoke();
            _imageViewerPreviousMediaCommand?.RaiseCanExecuteChanged();
            _imageViewerNextMediaCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The turn that the image's Exif orientation asks for; none when the image has none.
        /// </summary>
        private static System.Windows.Media.Imaging.Rotation GetStoredRotation(Stream imageStream)
        {
            if (imageStream == null)
                return System.Windows.Media.Imaging.Rotation.Rotate0;

            imageStream.Position = 0;
            var decoder = System.Windows.Media.Imaging.BitmapDecoder.Create(imageStream, System.Windows.Media.Imaging.BitmapCreateOptions.DelayCreation, System.Windows.Media.Imaging.BitmapCacheOption.None);
            var metadata = decoder.Frames[0].Metadata as System.Windows.Media.Imaging.BitmapMetadata;
            object orientation = metadata != null && metadata.ContainsQuery("/app1/ifd/{ushort=274}") ? metadata.GetQuery("/app1/ifd/{ushort=274}") : null;
            imageStream.Position = 0;
            switch (orientation as ushort?)
            {
                case 6:
                    return System.Windows.Media.Imaging.Rotation.Rotate90;
                case 3:
                    return System.Windows.Media.Imaging.Rotation.Rotate180;
                case 8:
                    return System.Windows.Media.Imaging.Rotation.Rotate270;
                default:
                    return System.Windows.Media.Imaging.Rotation.Rotate0;
            }
        }
    }
}
