/*
 * Contract between an image viewer and its view model. It covers previous and next media
 * navigation with can-execute checks, clipboard copy, switching Direct2D display on or off,
 * image-loaded and mouse-up calls, and a handler for Direct2D rendering failures.
 */
using CyvaRa;
using System;
using System.Windows.Media.Imaging;

namespace CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface
{
	public interface IBaseD2DImageViewerVM
	{
		event Func<bool> BitmapCopyToClipboard;

		Action PreviousMediaBtnStatusChanged { get; set; }

		Action NextMediaBtnStatusChanged { get; set; }

		Action<bool> UseD2DImageChanged { get; set; }

		bool UseD2DImage { get; set; }

		void ImageSourceLoaded(Action<Rotation> action);

		void MouseButtonUp();

		void PrevButtonClicked();

		bool ImageViewerPreviousMediaButtonCanExecute();

		void NextButtonClicked();

		bool ImageViewerNextMediaButtonCanExecute();

		void BizTalkD2DImage_D2DRenderingFailed(object sender, D2DRenderingFailedEventArgs e);
	}
}
