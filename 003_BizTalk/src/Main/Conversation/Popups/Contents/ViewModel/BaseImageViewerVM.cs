/*
 * The abstract base of the image viewer view models. It holds state that bindings read: the
 * titles, a profile-viewer flag, a load-complete flag, the context menu items, the decoded image
 * used without Direct2D, and whether Direct2D draws the image. Derived classes drive this state.
 * ImageViewerViewVM clears IsImageLoadComplete when it moves to another image and sets it again
 * once the control or WPF has decoded that image. It replaces NoD2DImageModel for each image drawn
 * without Direct2D, and it switches UseD2DImage after a rendering failure. Each derived class
 * supplies the watermark flag.
 */
using BizTalk.Core.Enums;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Collection;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Extensions;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Model;
using BizTalk.Main.Resources.Control.Toast.ViewModel;
using EpBase.Rx;
using EpWpfBase.Rx;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Message;
using System.Reactive.Concurrency;
using BizTalk.ApiDefs;
using BizTalk.Core.UseCase;
using BizTalk.Event;
using log4net;
using System.Reactive.Disposables;
using BizTalk.NetworkHandler.Table;
using BizTalk.Proto;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Strings;
using Microsoft.Win32;
using BizTalk.Core.Enums.Link;
using BizTalk.Util;
using EpdotNet;
using Primitives;

namespace BizTalk.Main.Conversation.Popups.Contents.ViewModel
{
    /// <summary>
    /// Derived from BaseViewModel, whose SetProperty each setter here uses to notify bindings.
    /// </summary>
    public abstract class BaseImageViewerVM : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// 프로필 보기 여부
        /// </summary>
        public bool IsProfileViewer
        {
            get => _isProfileViewer;
            set => SetProperty(ref _isProfileViewer, value);
        }

        /// <summary>
        /// Image 타이틀
        /// </summary>
        public string ImageViewerTitle
        {
            get => _imageViewerTitle;
            set => SetProperty(ref _imageViewerTitle, value);
        }

        /// <summary>
        /// Image 서브 타이틀
        /// </summary>
        public string ImageViewerSubTitle
        {
            get => _imageViewerSubTitle;
            set => SetProperty(ref _imageViewerSubTitle, value);
        }

        /// <summary>
        /// 모든 로드가 완료 되었는지 여부
        /// </summary>
        public bool IsImageLoadComplete 
        {
            get => _isImageLoadComplete;
            // A loading indicator can bind to this flag. It turns false when a new image starts
            // loading and true once that image is decoded.
            set => SetProperty(ref _isImageLoadComplete, value);
        }

        /// <summary>
        /// 이미지 뷰어 컨텍스트 메뉴
        /// </summary>
        public ObservableCollection<object> ImageViewerContextMenuCollection
        {
            get => _imageViewerContextMenuCollection;
            set => SetProperty(ref _imageViewerContextMenuCollection, value);
        }

        /// <summary>
        /// 원본 모드 에서만 사용 ( Normal ) 
        /// </summary>
        public ImageViewerImageModel NoD2DImageModel
        {
            get => _noD2DImageModel;
            // Only used when Direct2D is off. The derived viewer disposes the previous model
            // before assigning a new one, which releases that model's image stream.
            set => SetProperty(ref _noD2DImageModel, value);
        }

        /// <summary>
        /// 워터마크 사용 여부
        /// </summary>
        public abstract IRxReadOnlyProperty<bool> RxIsEnableWaterMark { get; }
        
        /// <summary>
        /// D2D 그래픽 사용 (기본값 true)
        /// </summary>
        public bool UseD2DImage
        {
            get => _useD2DImage;
            // The setter is protected, so only a derived viewer can turn Direct2D off or on.
            // ImageViewerViewVM starts with the result of the last rendering and switches to false
            // when rendering fails.
            protected set => SetProperty(ref _useD2DImage, value);
        }
        #endregion

        #region Member variables 
        private bool _isProfileViewer = false;
        /// <summary>
        /// The titles start as empty strings rather than null, so text bindings show nothing until
        /// a title is set.
        /// </summary>
        private string  _imageViewerTitle = "";
        private string _imageViewerSubTitle = "";
        private bool _isImageLoadComplete = false;
        /// <summary>
        /// Direct2D is used unless a derived viewer turns it off.
        /// </summary>
        private bool _useD2DImage = true;

        /// <summary>
        /// 컨텍스트 메뉴 
        /// </summary>
        private ObservableCollection<object> _imageViewerContextMenuCollection = new ObservableCollection<object>();

        private ImageViewerImageModel _noD2DImageModel;
        private readonly IRxReadOnlyProperty<IList<string>> _loadedImageExt;
        #endregion
    }
}
