/*
 * Runs a falling-image animation over the canvas. Loaded starts it and Unloaded stops it; a new
 * ImageSource stops and restarts it, but the restart only takes effect while the control is
 * loaded. StartRain resolves the image, places a random number of Image children above the top
 * edge and subscribes to CompositionTarget.Rendering. The per-frame handler speeds up and moves
 * each drop, removes the ones leaving the bottom, and unsubscribes once none are left.
 * _imageRainDropList and Children are kept in step: each place that adds or removes a drop changes
 * both.
 */
using BizTalk.Core.Logger;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BizTalk.Resources.Controls.Canvases
{
    using static BizTalk.Resources.Controls.ValueBoxes;

    public partial class ImageRainDropAnimationCanvas : Canvas
    {
        #region Field 

        /// <summary>
        /// The drops now falling. Each entry pairs an Image that is also in Children with its
        /// current speed.
        /// </summary>
        private readonly List<ImageRainDrop> _imageRainDropList;
        /// <summary>
        /// Added to every drop's speed once per frame. A drop starting at speed 1 moves 1.2, then
        /// 1.4, then 1.6 pixels on the next three frames.
        /// </summary>
        private readonly double _accelerationY;
        /// <summary>
        /// Both starting-speed bounds are inclusive, because StartRain adds one to the upper bound
        /// before calling Random.Next.
        /// </summary>
        private readonly int _minStartingSpeed;
        private readonly int _maxStartingSpeed;
        /// <summary>
        /// Scales each frame's move without changing the stored speed. At 1.0 a drop moves exactly
        /// its speed.
        /// </summary>
        private readonly double _speedRatio;
        /// <summary>
        /// Inclusive bounds on how many drops one StartRain creates.
        /// </summary>
        private readonly int _minImages;
        private readonly int _maxImages;
        /// <summary>
        /// Used to size each Image, to keep it inside the width, and to start it at least one image
        /// height above the top.
        /// </summary>
        private readonly int _imageWidth;
        private readonly int _imageHeight;

        /// <summary>
        /// Starts true, so an ImageSource set before the control loads draws nothing until Loaded
        /// clears this flag and calls StartRain.
        /// </summary>
        private bool _isUnloaded = true;
        /// <summary>
        /// Typed object so it can take an ImageSource, a Uri or a string. Any change goes through
        /// OnImageSourceChanged.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(object), typeof(ImageRainDropAnimationCanvas), new PropertyMetadata(null, OnImageSourceChanged));
        #endregion

        /// <summary>
        /// One generator shared by every canvas. It is only called from StartRain.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// A light rain: ten to twenty images of 48 by 48 fall, each from its own starting speed,
        /// faster and faster.
        /// </summary>
        public ImageRainDropAnimationCanvas()
        {
            _imageRainDropList = new List<ImageRainDrop>();
            _accelerationY = 0.2;
            _minStartingSpeed = 1;
            _maxStartingSpeed = 5;
            _speedRatio = 1.0;
            _minImages = 10;
            _maxImages = 20;
            _imageWidth = 48;
            _imageHeight = 48;

            // With hit testing off, clicks go through the rain to whatever lies under the canvas.
            IsHitTestVisible = false;
            // WPF can raise Loaded and Unloaded more than once for the same control, so the rain
            // starts on each load and stops on each unload.
            Loaded += (s, e) =>
            {
                _isUnloaded = false;
                StartRain();
            };
            Unloaded += (s, e) =>
            {
                _isUnloaded = true;
                StopRain();
            };
        }

        /// <summary>
        /// The image that rains: an ImageSource, or the address of an image.
        /// </summary>
        public object ImageSource
        {
            get { return GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// A new image starts a new rain of it.
        /// </summary>
        private static void OnImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (ImageRainDropAnimationCanvas)d;
            // Stopping first removes the old drops and detaches the frame handler. The old image's
            // drops then never mix with the new ones, and the handler is not attached twice.
            canvas.StopRain();
            canvas.StartRain();
        }

        /// <summary>
        /// An ImageSource is returned as is, and a Uri or a non-empty string becomes a BitmapImage.
        /// Anything else, null included, gives null, so StartRain draws nothing.
        /// </summary>
        private ImageSource GetImageSource()
        {
            switch (ImageSource)
            {
                case ImageSource imageSource:
                    return imageSource;
                case Uri uri:
                    return new BitmapImage(uri);
                case string address when !string.IsNullOrEmpty(address):
                    // RelativeOrAbsolute accepts either a full address or a relative one.
                    return new BitmapImage(new Uri(address, UriKind.RelativeOrAbsolute));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Drops the images above the top edge, across the width, and lets them fall.
        /// </summary>
        private void StartRain()
        {
            ImageSource source = GetImageSource();
            // No rain before the control loads, after it unloads, or without an image.
            if (_isUnloaded || source == null)
                return;

            // Random.Next excludes its upper bound, hence the + 1: with bounds 10 and 20 this
            // gives 10 to 20 drops.
            int count = _random.Next(_minImages, _maxImages + 1);
            for (int i = 0; i < count; i++)
            {
                var image = new Image { Source = source, Width = _imageWidth, Height = _imageHeight };
                // Left is a random fraction of the width that still fits a whole image. On a
                // canvas narrower than the image, Max keeps the range at 0 instead of negative.
                SetLeft(image, _random.NextDouble() * Math.Max(0, ActualWidth - _imageWidth));
                // The extra random height spreads the drops so they enter one after another.
                // Example: on a 300-high canvas, tops range from -48 down to -348; on a 20-high
                // canvas the extra range stays 48.
                SetTop(image, -_imageHeight - _random.NextDouble() * Math.Max(_imageHeight, ActualHeight));
                Children.Add(image);
                // Speeds are whole numbers from 1 to 5; the + 1 again makes the upper bound
                // inclusive.
                _imageRainDropList.Add(new ImageRainDrop(_random.Next(_minStartingSpeed, _maxStartingSpeed + 1), image));
            }

            if (_imageRainDropList.Count > 0)
                CompositionTarget.Rendering += CompositionTarget_Rendering;
        }

        private void StopRain()
        {
            // Detaching a handler that is not attached has no effect, so this may run whether or
            // not rain is falling.
            CompositionTarget.Rendering -= CompositionTarget_Rendering;
            foreach (var drop in _imageRainDropList)
                Children.Remove(drop.Image);
            _imageRainDropList.Clear();
        }

        /// <summary>
        /// Each frame every image falls by its speed, which grows; those past the bottom edge are
        /// taken away, and the rain ends with the last of them.
        /// </summary>
        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // Walks backwards so that RemoveAt(i) does not shift drops not yet visited.
            for (int i = _imageRainDropList.Count - 1; i >= 0; i--)
            {
                var drop = _imageRainDropList[i];
                // The speed grows before the move, so the first frame already moves the starting
                // speed plus the acceleration.
                drop.Speed += _accelerationY;
                double top = GetTop(drop.Image) + drop.Speed * _speedRatio;
                // Compares the drop's top edge with the bottom, so a drop is removed only once it
                // has fully left view.
                if (top > ActualHeight)
                {
                    Children.Remove(drop.Image);
                    _imageRainDropList.RemoveAt(i);
                    continue;
                }
                SetTop(drop.Image, top);
            }

            if (_imageRainDropList.Count == 0)
                CompositionTarget.Rendering -= CompositionTarget_Rendering;
        }

        /// <summary>
        /// Pairs one falling Image with its speed. The starting speed is stored in its own field,
        /// apart from Speed.
        /// </summary>
        public class ImageRainDrop
        {           
            private double _startingSpeed;
            private Image _image;

            public ImageRainDrop(double startingSpeed, Image image)
            {
                _startingSpeed = startingSpeed;
                _image = image;
                // Speed begins at the starting speed; each frame the canvas adds its acceleration
                // to it.
                Speed = startingSpeed;
            }

            public Image Image => _image;

            /// <summary>
            /// How far the image falls in the next frame.
            /// </summary>
            public double Speed { get; set; }
        }
    }
}
