using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Windows.Media.Imaging;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using EpBase.Rx;
using GalaSoft.MvvmLight.CommandWpf;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    public partial class DocumentModel : IDisposable
    {
        #region Members

        private readonly IUserContext                                         _userContext;
        private readonly IBlockFileEntity                                     _blockFileEntity;
        /// <summary>
        /// One entry per converted page, each with its page address and local file path.
        /// </summary>
        private readonly List<ImageMetaData>                                  _convertedImages;
        private readonly RxProperty<int>                                         _rxDownloadedIndex;
        private readonly RxProperty<DocumentStatus>                           _rxStatusThrottle;
        private readonly RxProperty<bool>                                     _rxConvertTimeOut;
        private          TalkUseCase_HttpFileDownload     _talkUseCase_HttpFileDownload;
        /// <summary>
        /// Owns the model's subscriptions; they are all released together in Dispose.
        /// </summary>
        private readonly CompositeDisposable         _disposeBag;
        private          bool                        _isDisposed;

        /// <summary>
        /// The viewable parent and the downloadable parent are kept apart because they can be
        /// different files.
        /// </summary>
        private readonly long   _viewableParentId;
        private readonly long   _downloadableParentId;
        private readonly long   _fileId;
        private readonly string _fileExt;
        private readonly long   _fileSize;
        private readonly string _fileName;
        private readonly string _submitDate;

        #endregion

        #region Properties

        /// <summary>
        /// 볼 수 있는 상위파일의 파일ID, 항상 getter
        /// </summary>
        public long RxViewableParentId
        {
            get { return _viewableParentId; }
        }
        /// <summary>
        /// 다운로드 할 수 있는 상위파일의 파일ID, 항상 getter
        /// </summary>
        public long RxDownloadableParentId
        {
            get { return _downloadableParentId; }
        }
        /// <summary>
        /// 파일 ID, 항상 getter
        /// </summary>
        public long RxFileId
        {
            get { return _fileId; }
        }
        /// <summary>
        /// 파일 확장자, 항상 getter
        /// </summary>
        public string RxFileExt
        {
            get { return _fileExt; }
        }
        /// <summary>
        /// 파일 이름, 항상 getter
        /// </summary>
        public string RxFileName
        {
            get { return _fileName; }
        }
        /// <summary>
        /// 파일크기, 항상 getter
        /// </summary>
        public long RxFileSize
        {
            get { return _fileSize; }
        }

        /// <summary>
        /// 다운로드 체크 키 값 getter
        /// </summary>
        public IObservable<string> RxDownloadCheckKeyObservable { get; }

        private readonly RxProperty<bool> _rxIsCurrent;

        public IRxReadOnlyProperty<bool> RxIsCurrent => _rxIsCurrent;

        private readonly RxProperty<DocumentStatus> _rxStatus;

        /// <summary>
        /// 상태
        /// </summary>
        public IRxReadOnlyProperty<DocumentStatus> RxStatus => _rxStatus;

        /// <summary>
        /// Zero means no page count is known yet, before conversion finishes.
        /// </summary>
        private const int _defaultTotalPage = 0;

        private readonly RxProperty<int> _rxTotalPageCount;

        /// <summary>
        /// 전체페이지 수,  초기화 - 0
        /// </summary>
        public IRxReadOnlyProperty<int> RxTotalPageCount => _rxTotalPageCount;

        /// <summary>
        /// The current page also starts at zero, before any converted page is shown.
        /// </summary>
        private const int _defaultCurrentPage = 0;

        private readonly RxProperty<int> _rxCurrentPage;

        /// <summary>
        /// 현재페이지,  초기화 - 0
        /// </summary>
        public IRxReadOnlyProperty<int> RxCurrentPageChanged => _rxCurrentPage;

        private readonly RxProperty<bool> _rxIsErrorMeaningful;

        /// <summary>
        /// 현재 문서의 Error 가 의미있는 값인지 확인
        /// </summary>
        public IRxReadOnlyProperty<bool> RxIsErrorMeaningful => _rxIsErrorMeaningful;

        private readonly RxProperty<BitmapImage> _rxCurrentImage;

        public IRxReadOnlyProperty<BitmapImage> RxCurrentImage => _rxCurrentImage;

        /// <summary>
        /// Scale in percent; 100 shows the page at its own size.
        /// </summary>
        private const int _defaultScale = 100;

        private readonly RxProperty<int> _rxScale;

        /// <summary>
        /// 축적,  초기화 - 100
        /// </summary>
        public IRxReadOnlyProperty<int> RxScaleChanged => _rxScale;

        /// <summary>
        /// Starting scroll ratio, halfway along the scroll range; for example 0.5 of a 2000-pixel
        /// range is an offset of 1000.
        /// </summary>
        private const double _defaultScrollOffsetRation = 0.5;

        private readonly RxProperty<double> _rxHorizontalScrollOffset;

        /// <summary>
        /// 스크롤바 좌우이동
        /// </summary>
        public IRxReadOnlyProperty<double> RxHorizontalScrollOffsetChanged => _rxHorizontalScrollOffset;

        private readonly RxProperty<double> _rxVerticalScrollOffset;

        /// <summary>
        /// 스크롤바 상하이동
        /// </summary>
        public IRxReadOnlyProperty<double> RxVerticalScrollOffsetChanged => _rxVerticalScrollOffset;

        /// <summary>
        /// ImageSource 존재하는지 확인
        /// </summary>
        public IRxReadOnlyProperty<bool> RxExistImageSourceAndScaleChanged { get; }

        /// <summary>
        /// 이미지 변환 타임 아웃 체크
        /// </summary>
        public IRxReadOnlyProperty<bool> RxConvertTimeOut => _rxConvertTimeOut;

        /// <summary>
        /// Starts as true, so a fresh model counts as still trying to load.
        /// </summary>
        private bool _isTrying = true;

        /// <summary>
        /// Handle for the image-serving subscription, so it can be disposed before a new one is
        /// made or when the model is disposed.
        /// </summary>
        private IDisposable _servingImageDispose;
        /// <summary>
        /// Handle for the running HTTP content request, kept so it can be disposed.
        /// </summary>
        private IDisposable _getHttpContentDispose;

        #endregion

        /// <summary>
        /// The downloaded document of the file message fileId; it is there, as its status says.
        /// </summary>
        public DocumentModel(string localFilePath, long fileId)
        {
            _fileId = fileId;
            _fileName = System.IO.Path.GetFileName(localFilePath);
            _fileExt = System.IO.Path.GetExtension(localFilePath);
            _fileSize = new System.IO.FileInfo(localFilePath).Length;
            _rxStatus = new RxProperty<DocumentStatus>(DocumentStatus.Done);
            _disposeBag = new CompositeDisposable();
        }

        public DocumentModel()
        {
        }

        private partial class ImageMetaData
        {
            private string _pageUrl;
            private string _localFilePath;
        }

        /// <summary>
        /// Releases the model's subscriptions and requests; a disposed model is not used again.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
                return;

            _isDisposed = true;
            _servingImageDispose?.Dispose();
            _getHttpContentDispose?.Dispose();
            _disposeBag?.Dispose();
        }
    }

    #region Logics
    /// <summary>
    /// Document load states; every value after Done is a failure kind that the window shows through
    /// its error panel.
    /// </summary>
    public enum DocumentStatus
    {
        None,
        InProgress,
        Done,
        Error,
        InvalidFile,
        Forbidden,
        ConvertFailed,
        InternalServerError,
        DRM_NoPermission,
        FileSizeLimit
    }
    #endregion
}
