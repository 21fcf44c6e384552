using System;
using System.Linq;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Profile.Context.User;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation.Popups.Contents {
    /// <summary>
    /// Which user control the contents window now shows.
    /// </summary>
    public enum ContentsWindowUserControl {
        ContentsView,
        ImageViewer
    }

    /// <summary>
    /// Window view model that switches between the list view and the image viewer and tracks
    /// loading for both lists.
    /// </summary>
    public class ContentsWindowVM : BaseWindowViewModel {
        private readonly long _conversationId;
        private ContentsViewVM _contentsViewVM;
        private ImageViewerViewVM _imageViewerViewVM;
        private MediaListViewModel _mediaListModel;
        private FileListViewModel _fileListModel;
        /// <summary>
        /// View model now shown; it changes when the image viewer opens or closes.
        /// </summary>
        private ViewModelBase _presentViewModel;
        private string _imageViewerImageName;
        /// <summary>
        /// Loading flags for media and files are separate, since the lists load on their own.
        /// </summary>
        private bool _isMediaListLoading;
        private bool _isFileListLoading;
        private NetworkErrorPageVM _networkErrorPageVM;

        /// <summary>
        /// Opens the image viewer on the image of the message, among the conversation's images
        /// loaded as the signed-in user of userContext; the window tells whether it is active and
        /// is activated through the two delegates.
        /// </summary>
        public ContentsWindowVM(IUserContext userContext, long conversationId, long messageId, Func<bool> isViewerActiveFunc, Action<bool> viewerStateChangedAction)
        {
            _conversationId = conversationId;
            _isMediaListLoading = true;
            // The list can be loaded before the constructor has set the field, so the viewer is made
            // from the list handed to the callback.
            _mediaListModel = new MediaListViewModel(userContext, conversationId, mediaList =>
            {
                _imageViewerViewVM = new ImageViewerViewVM(conversationId, mediaList, mediaList.FirstOrDefault(m => m.MessageId == messageId), 0,
                    userContext, isViewerActiveFunc, viewerStateChangedAction);
                Disposables.Add(_imageViewerViewVM);
                PresentViewModel = _imageViewerViewVM;
                IsMediaListLoading = false;
            });
        }

        public ImageViewerViewVM ImageViewerViewVM => _imageViewerViewVM;

        public ViewModelBase PresentViewModel
        {
            get => _presentViewModel;
            private set => SetProperty(ref _presentViewModel, value);
        }

        public bool IsMediaListLoading
        {
            get => _isMediaListLoading;
            private set => SetProperty(ref _isMediaListLoading, value);
        }
    }
}
