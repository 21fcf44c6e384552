/*
 * Implements the image viewer control's view model over a fixed list of paths. An index picks the
 * current path, and Load passes that path to the loading delegate. Load then raises both
 * button-status callbacks, so the control can query the two CanExecute methods again.
 */
using System;
using System.Windows.Media.Imaging;
using CyvaRa;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;

namespace ImageViewer
{
    /// <summary>
    /// Steps through the given image paths; the control's previous and next buttons move between
    /// them.
    /// </summary>
    public class ImageViewerVM : IBaseD2DImageViewerVM
    {
        private readonly string[] _paths;
        private readonly Action<string> _loadImage;
        private int _index;

        public ImageViewerVM(string[] paths, Action<string> loadImage)
        {
            _paths = paths;
            _loadImage = loadImage;
        }

        public event Func<bool> BitmapCopyToClipboard;

        public Action PreviousMediaBtnStatusChanged { get; set; }

        public Action NextMediaBtnStatusChanged { get; set; }

        public Action<bool> UseD2DImageChanged { get; set; }

        public bool UseD2DImage { get; set; } = true;

        /// <summary>
        /// The orientation reported for each image loaded.
        /// </summary>
        public Rotation ImageRotation { get; set; } = Rotation.Rotate0;

        public void Load()
        {
            // An empty list loads nothing, yet both callbacks are still raised.
            if (_index < _paths.Length)
                _loadImage(_paths[_index]);
            PreviousMediaBtnStatusChanged?.Invoke();
            NextMediaBtnStatusChanged?.Invoke();
        }

        public void ImageSourceLoaded(Action<Rotation> action)
        {
            // The callback runs at once with ImageRotation.
            action(ImageRotation);
        }

        public void MouseButtonUp()
        {
        }

        public void PrevButtonClicked()
        {
            // This expects ImageViewerPreviousMediaButtonCanExecute to be true when it is called,
            // since it moves the index without checking it.
            _index--;
            Load();
        }

        public bool ImageViewerPreviousMediaButtonCanExecute()
        {
            return _index > 0;
        }

        public void NextButtonClicked()
        {
            _index++;
            Load();
        }

        public bool ImageViewerNextMediaButtonCanExecute()
        {
            // With three paths, next is enabled at indexes 0 and 1 and off at 2. With no paths,
            // Length - 1 is -1, so it is off.
            return _index < _paths.Length - 1;
        }

        public void BizTalkD2DImage_D2DRenderingFailed(object sender, D2DRenderingFailedEventArgs e)
        {
            Console.Error.WriteLine(e);
        }
    }
}
