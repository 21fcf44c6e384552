/*
 * The view model behind the document popup. When it is built it asks FileDownloadHelper to
 * download the file of the given message. When a local path comes back, it wraps the file in a
 * DocumentModel, adds it to _documentModelInfo and makes it the current document. RxFileName and
 * RxStatus are projected from whichever document is current. Until a document is current, the
 * status reads InProgress, so the window keeps its progress panel. A null path means the file is
 * gone, and the view model raises RxNoExistFileMsg for the window to show as a toast.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Event;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Resources;
using BizTalk.Main.Resources;
using BizTalk.Main.Resources.Control.Toast.ViewModel;
using EpWpfBase.Converters;
using EpWpfBase.Rx;
using GalaSoft.MvvmLight.CommandWpf;
using Guard;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpBase.Rx;
using CyvaRa.ViewModels.D2DControlVM;
using System.Reactive.Linq;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    public class DocumentWindowVM : BaseWindowViewModel, INotifyPropertyChanged, IToastableVM
    {
        #region Members

        /// <summary>
        /// Every document the view model has opened. Each downloaded path appends one model.
        /// </summary>
        private readonly ObservableCollection<DocumentModel> _documentModelInfo;
        /// <summary>
        /// The document shown now. It stays null until the download callback brings a path, and it
        /// stays null when no path comes back.
        /// </summary>
        private readonly RxProperty<DocumentModel>           _rxCurrentDocumentModel;

        private readonly FileDownloadHelper _downloadHelper;

        private bool          _isDisposed;

        private readonly IRxReadOnlyProperty<IList<string>> _loadedImageExt;

        private readonly RxCommand _rxItemMoveNextCommand;
        private readonly RxCommand _rxItemMovePrevCommand;
        private readonly RxCommand _rxZoomInCommand;
        private readonly RxCommand _rxZoomOutCommand;

        private readonly IRxReadOnlyProperty<string> _rxFileExt;
        private readonly IRxReadOnlyProperty<string> _rxFileSizeText;
        private readonly IRxReadOnlyProperty<string> _rxPageText;
        private readonly IRxReadOnlyProperty<string> _rxScaleText;

        private readonly ICommand _itemMoveNextCommand;
        private readonly ICommand _itemMovePrevCommand;
        private readonly ICommand _zoomInCommand;
        private readonly ICommand _zoomOutCommand;

        #endregion

        /// <summary>
        /// Shows the file of the message, downloaded as the signed-in user of userContext; a file
        /// that is gone is told through RxNoExistFileMsg.
        /// </summary>
        public DocumentWindowVM(IUserContext userContext, long conversationId, long messageId)
        {
            _documentModelInfo = new ObservableCollection<DocumentModel>();
            _rxCurrentDocumentModel = new RxProperty<DocumentModel>();
            _downloadHelper = new FileDownloadHelper(userContext);
            // The null-conditional call keeps the name null while no document is current, instead
            // of failing on the null model.
            RxFileName = _rxCurrentDocumentModel.Select(document => document?.RxFileName).ToRxReadOnlyProperty(null);
            // SelectRxProperty follows the status of whichever document is current. With no
            // document, the fallback Observable.Return(InProgress) yields a single InProgress, and
            // the window maps that to its progress panel.
            RxStatus = _rxCurrentDocumentModel.SelectRxProperty(document => document?.RxStatus ?? Observable.Return(DocumentStatus.InProgress));
            // The callback gets the local path of the downloaded file, or null when there is no
            // file to show.
            _downloadHelper.Download(conversationId, messageId, path =>
            {
                if (path == null)
                {
                    // Setting this property raises the change that DocumentWindow listens for, and
                    // it turns the change into a toast. No document is created, so the status
                    // stays InProgress.
                    RxNoExistFileMsg = new ToastConfig { ContentMsg = "파일이 없습니다." };
                    return;
                }

                // The message id is handed over as the model's file id. The model reads the name,
                // extension and size from the file at path, and its status starts at Done.
                var document = new DocumentModel(path, messageId);
                _documentModelInfo.Add(document);
                // Setting the current document switches RxFileName and RxStatus to this model. The
                // window then shows the document panel.
                _rxCurrentDocumentModel.Value = document;
            });
        }

        #region Properties

        /// <summary>
        /// 저장버튼 Enable 체크
        /// </summary>
        public IRxReadOnlyProperty<bool> RxIsSaveEnabled { get; }

        /// <summary>
        /// 현재 탭의 전체 페이지 수
        /// </summary>
        public IRxReadOnlyProperty<int> RxCurrentTotalPageCount { get; }

        /// <summary>
        /// 현재 탭의 페이지 번호
        /// </summary>
        public IRxReadOnlyProperty<int> RxCurrentPage { get; }

        public IRxReadOnlyProperty<string> RxFileName { get; }

        /// <summary>
        /// 파일 상태
        /// </summary>
        public IRxReadOnlyProperty<DocumentStatus> RxStatus { get; }

        public IRxReadOnlyProperty<bool> RxIsVerticalScrollVisibility { get; }

        public RxProperty<BitmapImage>          RxD2DImageSource { get; }

        /// <summary>
        /// 축적값
        /// </summary>
        public RxProperty<int> RxCurrentScale { get; }

        public RxProperty<double>               RxHorizontalScrollOffset { get; }
        public RxProperty<double>               RxVerticalScrollOffset { get; }

        private BitmapImage _imageSource;

        private IToastConfig _toastConfig;

        /// <summary>
        /// 파일이 없다는 메세지 출력위해
        /// </summary>
        public IToastConfig RxNoExistFileMsg
        {
            get => _toastConfig;
            // The setter is private: only the download callback in the constructor assigns this
            // message.
            private set => SetProperty(ref _toastConfig, value);
        }

        /// <summary>
        /// 다운로드 실패 메세지 출력하기위해.
        /// </summary>
        public IToastConfig ToastConfig => NetworkErrorPageVMBase.TryCreateToastConfig(this);

        public string Title
        {
            // The title is looked up in the localization table on every read, so it follows the
            // current language.
            get { return Localize.Lit["{Xaml_180}"]; }
        }

        public ICommand ItemMoveNextCommand => _itemMoveNextCommand;
        public ICommand ItemMovePrevCommand => _itemMovePrevCommand;
        public ICommand ZoomInCommand => _zoomInCommand;
        public ICommand ZoomOutCommand => _zoomOutCommand;

        #endregion
    }
}
