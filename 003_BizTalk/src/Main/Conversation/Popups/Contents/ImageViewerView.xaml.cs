using BizTalk.ApiDefs;
using BizTalk.Core.Enums;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Extensions;
using BizTalk.Media;
using BizTalk.Util;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents.Model;
using BizTalk.Main.Conversation.Popups.Contents.ViewModel;
using System.Drawing.Imaging;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using EpWpfBase.Widget.ModalWindow;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Resources.Controls;
using CyvaRa.ViewModels.D2DImage_WinFormControl;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    /// <summary>
    /// ImageViewerView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ImageViewerView : BaseUserControl
    {
        #region Member variables -----------------------------------------------------
        private bool _bImageMoving;
        /// <summary>
        /// Null means no drag is in progress; otherwise it holds the point where the mouse last
        /// was.
        /// </summary>
        private Point? _lastDragPoint;
        private bool _imageViewerFitToWindowMode = false;
        /// <summary>
        /// Scale the user picked, kept apart from the scale actually applied; 1 means no zoom.
        /// </summary>
        private double _customScale = 1;
        private double _actualScale = 1;
        private double _actualOffset_X = 0;
        private double _actualOffset_Y = 0;
        private bool _isZoomOutEnabled = false;
        /// <summary>
        /// Visible area used when the view centers or clamps the offsets.
        /// </summary>
        private Rect _viewArea;
        /// <summary>
        /// Whether each scroll bar is on, so dragging only moves along a direction that can scroll.
        /// </summary>
        private bool _bScrollViewerXOn = false;
        private bool _bScrollViewerYOn = false;
        #endregion

        /// <summary>
        /// The Direct2D image control works with the view model that is the view's data context:
        /// it calls the view model's image viewer members and reports its rendering failures and
        /// the mouse buttons released over it.
        /// </summary>
        public ImageViewerView()
        {
            InitializeComponent();
            // The control copies the image it shows when the view model asks it to.
            BizTalkD2DImage.D2DWinFormImage.BitmapCopyToClipboard += BizTalkD2DImage.D2DWinFormImage.ImageSourceCopyToClipboard;
            BizTalkD2DImage.D2DWinFormImage.MouseButtonUp += e =>
            {
                (DataContext as CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface.IBaseD2DImageViewerVM)?.MouseButtonUp();
                // Over the control the right button does not reach WPF, so its release opens the copy menu.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    CanvasGrid.ContextMenu.PlacementTarget = CanvasGrid;
                    CanvasGrid.ContextMenu.IsOpen = true;
                }
            };
            DataContextChanged += (s, e) =>
            {
                if (e.OldValue is CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface.IBaseD2DImageViewerVM oldViewModel)
                    BizTalkD2DImage.D2DRenderingFailed -= oldViewModel.BizTalkD2DImage_D2DRenderingFailed;

                if (e.NewValue is CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface.IBaseD2DImageViewerVM viewModel)
                {
                    BizTalkD2DImage.D2DWinFormImage.SetBaseImageViewerVM(viewModel);
                    BizTalkD2DImage.D2DRenderingFailed += viewModel.BizTalkD2DImage_D2DRenderingFailed;
                }
            };
        }
    }
}
