using BizTalk.Core.Model.Entity;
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
    }
}
