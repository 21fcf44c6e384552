using BizTalk.Core.Logger;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.Canvases
{
    using static BizTalk.Resources.Controls.ValueBoxes;

    public partial class ImageRainDropAnimationCanvas : Canvas
    {
        #region Field 

        /// <summary>
        /// Readonly list of the drops currently on the canvas.
        /// </summary>
        private readonly List<ImageRainDrop> _imageRainDropList;
        private readonly double _accelerationY;
        /// <summary>
        /// Starting speed lies between these minimum and maximum values.
        /// </summary>
        private readonly int _minStartingSpeed;
        private readonly int _maxStartingSpeed;
        private readonly double _speedRatio;
        /// <summary>
        /// Number of images lies between _minImages and _maxImages.
        /// </summary>
        private readonly int _minImages;
        private readonly int _maxImages;
        private readonly int _imageWidth;
        private readonly int _imageHeight;

        /// <summary>
        /// Starts true: the canvas counts as unloaded until its Loaded event.
        /// </summary>
        private bool _isUnloaded = true;
        /// <summary>
        /// Typed as object so any image source value can be bound; a change calls
        /// OnImageSourceChanged.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(object), typeof(ImageRainDropAnimationCanvas), new PropertyMetadata(null, OnImageSourceChanged));
        #endregion

        /// <summary>
        /// One falling image with its own starting speed.
        /// </summary>
        public class ImageRainDrop
        {           
            private double _startingSpeed;
            private Image _image;
        }
    }
}
