/*
 * Holds one button drawn with Direct2D: its hit rectangle, three WPF vector images for the
 * default, hover and disabled looks, and the device bitmaps made from them. Callers set Size and
 * the images, then call InitByDC with a device context. Each image is rendered to a Pbgra32 bitmap
 * at Size, encoded to PNG in memory, decoded through WIC and turned into a D2D bitmap. IsHit tests
 * a point against Position, which is kept apart from Size. Cleanup frees the bitmaps and clears
 * Initialzed so the next InitByDC builds them again.
 */
using SeldaRex;
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CyvaRa.Model
{
    public class D2DButtonInfo : IDisposable
    {
        /// <summary>
        /// Set by InitByDC, so later calls skip all conversion until Cleanup clears it; changing an
        /// image afterwards does not rebuild its bitmap.
        /// </summary>
        public bool Initialzed { get; set; }
        public bool ButtonCanExecute { get; set; } = true;
        /// <summary>
        /// Used both as the drawing area and as the pixel size of the rendered bitmap, where the
        /// int cast drops fractions: a size of 31.8 by 24.5 gives a 31 by 24 bitmap.
        /// </summary>
        public D2D_SizeF Size { get; set; }
        /// <summary>
        /// Hit area checked by IsHit, in the caller's coordinates; it is not tied to Size.
        /// </summary>
        public System.Drawing.Rectangle Position { get; set; }
        public D2D_Bitmap D2DBitmap_Default { get; set; }
        public D2D_Bitmap D2DBitmap_Hover { get; set; }
        public D2D_Bitmap D2DBitmap_Disabled { get; set; }
        public ToolTip Tooltip { get; set; }
        private DrawingImage _defaultDrawingImage;
        public DrawingImage DefaultDrawingImage
        {
            get { return _defaultDrawingImage; }
            set
            {
                if(_defaultDrawingImage == value)
                {
                    return;
                }
                _defaultDrawingImage = value;
            }
        }
        private DrawingImage _hoverDrawingImage;

        public DrawingImage HoverDrawingImage
        {
            get { return _hoverDrawingImage; }
            set
            {
                if (_hoverDrawingImage == value)
                {
                    return;
                }
                _hoverDrawingImage = value;
            }
        }
        private DrawingImage _disableDrawingImage;
        public DrawingImage DisableDrawingImage
        {
            get { return _disableDrawingImage; }
            set
            {
                if (_disableDrawingImage == value)
                {
                    return;
                }
                _disableDrawingImage = value;
            }
        }

        /// <summary>
        /// Does nothing when dc is null or the bitmaps are already built. Each non-null image
        /// replaces its bitmap, disposing the old one first; a null image leaves any existing
        /// bitmap in place. The WIC converter is disposed once the D2D bitmap has been created from
        /// it.
        /// </summary>
        public void InitByDC(D2D1_DeviceContext dc)
        {
            if (dc == null)
            {
                return;
            }

            if (Initialzed)
            {
                return;
            }
            // Set before any conversion, so if one throws, the flag stays true and later calls do
            // not retry until Cleanup runs.
            Initialzed = true;

            if(DefaultDrawingImage != null)
            {
                var defaultBitmap = ToBitmapSource(DefaultDrawingImage);
                using (var wicDefaultBitmap = ToWicFormatImageSource(defaultBitmap))
                {
                    if(D2DBitmap_Default != null)
                    {
                        D2DBitmap_Default.Dispose();
                        D2DBitmap_Default = null;
                    }
                    D2DBitmap_Default = dc.CreateBitmapFromWicBitmap(wicDefaultBitmap);
                }
            }

            if(HoverDrawingImage != null)
            {
                var hoverBitmap = ToBitmapSource(HoverDrawingImage);
                using (var wicHoverBitmap = ToWicFormatImageSource(hoverBitmap))
                {
                    if (D2DBitmap_Hover != null)
                    {
                        D2DBitmap_Hover.Dispose();
                        D2DBitmap_Hover = null;
                    }
                    D2DBitmap_Hover = dc.CreateBitmapFromWicBitmap(wicHoverBitmap);
                }
            }

            if(DisableDrawingImage != null)
            {
                var disableBitmap = ToBitmapSource(DisableDrawingImage);
                using (var wicDisableBitmap = ToWicFormatImageSource(disableBitmap))
                {
                    if (D2DBitmap_Disabled != null)
                    {
                        D2DBitmap_Disabled.Dispose();
                        D2DBitmap_Disabled = null;
                    }
                    D2DBitmap_Disabled = dc.CreateBitmapFromWicBitmap(wicDisableBitmap);
                }
            }

        }

        /// <summary>
        /// Only stores the images; if the button is already initialized, call Cleanup and then
        /// InitByDC to see them drawn.
        /// </summary>
        public void SetNavigateButtonImages(DrawingImage normal,DrawingImage hover,DrawingImage disabled)
        {
            DefaultDrawingImage = normal;
            HoverDrawingImage = hover;
            DisableDrawingImage = disabled;
        }

        private BitmapSource ToBitmapSource(DrawingImage source)
        {
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            drawingContext.DrawRectangle(System.Windows.Media.Brushes.Transparent, null, new Rect(new System.Windows.Point(0, 0), new System.Windows.Size(Size.width, Size.height)));
            // The image is stretched to fill Size whatever its own aspect ratio.
            drawingContext.DrawImage(source, new Rect(new System.Windows.Point(0, 0), new System.Windows.Size(Size.width, Size.height)));
            drawingContext.Close();
            // At 96 DPI one device-independent unit is one pixel, so the drawn area matches the
            // bitmap's pixel size.
            RenderTargetBitmap bmp = new RenderTargetBitmap((int)Size.width, (int)Size.height, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(drawingVisual);
            return bmp;
        }

        /// <summary>
        /// Goes through PNG bytes because the WIC factory here decodes from a stream. The caller
        /// owns and must dispose the returned converter; the decoder and frame are disposed here.
        /// </summary>
        private WicFormatConverter ToWicFormatImageSource(ImageSource image)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                // The cast holds for ToBitmapSource results, which are RenderTargetBitmaps.
                encoder.Frames.Add(BitmapFrame.Create(image as BitmapSource));

                encoder.Save(memoryStream);

                using (WicBitmapDecoder wicimage = WIC_Util.WicImagingFactory.CreateDecoderFromReadOnlyStream(memoryStream))
                {
                    using (WicBitmapFrameDecode frame = wicimage.GetFrame(0))
                    {
                        var wicFormat = WIC_Util.WicImagingFactory.CreateFormatConverter();
                        wicFormat.Initialize(frame);
                        return wicFormat;
                    }
                }
            }
        }
        /// <summary>
        /// All four edges count as inside: with Position at (10,10) and size 20 by 20, Right is 30,
        /// so x = 30 hits, unlike Rectangle.Contains, which would exclude it.
        /// </summary>
        public bool IsHit(int x, int y)
        {
            bool isRangeWidth = false;
            bool isRangeHeight = false;
            if (Position.Right >= x)
            {
                if (Position.Left <= x)
                {
                    isRangeWidth = true;
                }
            }
            if (Position.Bottom >= y)
            {
                if (Position.Top <= y)
                {
                    isRangeHeight = true;
                }
            }
            return (isRangeWidth && isRangeHeight);
        }

        #region IDispose

        public D2DButtonInfo()
        {
        }

        bool _disposedValue = false;

        /// <summary>
        /// Runs Cleanup once, from Dispose or the finalizer; a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposedValue == false)
            {
                _disposedValue = true;
                Cleanup();
            }
        }

        ~D2DButtonInfo()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Public, so bitmaps can be freed without disposing; clearing Initialzed lets the next
        /// InitByDC recreate them from the current images.
        /// </summary>
        public void Cleanup()
        {
            if(D2DBitmap_Default != null)
            {
                D2DBitmap_Default.Dispose();
                D2DBitmap_Default = null;
            }

            if (D2DBitmap_Hover != null)
            {
                D2DBitmap_Hover.Dispose();
                D2DBitmap_Hover = null;
            }

            if (D2DBitmap_Disabled != null)
            {
                D2DBitmap_Disabled.Dispose();
                D2DBitmap_Disabled = null;
            }

            Initialzed = false;
        }
        #endregion
    }
}
