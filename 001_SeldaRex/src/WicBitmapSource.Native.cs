/*
 * Reads a WIC bitmap source's size and pixels, and can put those pixels on the Windows Forms
 * clipboard as a turned GDI+ bitmap. It holds the source pointer and a dependency object and
 * releases both in DestroyNative. CopyToClipboard copies the pixels into a locked 32-bit
 * premultiplied bitmap, then draws that onto a canvas sized to fit the turned image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SeldaRex
{
    public partial class WicBitmapSource
    {
        private unsafe void DestroyNative()
        {
            _pIBitmapSource = (IWICBitmapSource*)Util.Release(_pIBitmapSource);
            _pDependencyData = (IUnknown*)Util.Release(_pDependencyData);
        }

        /// <summary>
        /// Takes over the reference that the caller holds.
        /// </summary>
        public unsafe void Attach(IWICBitmapSource* pIBitmapSource)
        {
            Util.Release(_pIBitmapSource);
            // Only the source pointer is replaced here, and any dependency object stays held.
            _pIBitmapSource = pIBitmapSource;
        }

        public unsafe D2D_Size GetSize()
        {
            uint width, height;
            Util.Check(_pIBitmapSource->GetSize(&width, &height), "GetSize");
            return new D2D_Size(width, height);
        }

        /// <summary>
        /// Puts the image on the clipboard turned by angle radians counterclockwise, on a canvas
        /// that holds the whole turned image.
        /// </summary>
        public unsafe void CopyToClipboard(double angle, ComStream comStream)
        {
            D2D_Size size = GetSize();
            using (Bitmap source = new Bitmap((int)size.width, (int)size.height, PixelFormat.Format32bppPArgb))
            {
                // The lock is write-only because WIC fills this memory and nothing is read from it
                // first.
                BitmapData data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
                try
                {
                    // The buffer is Stride times Height bytes: a 100×50 image at 4 bytes per pixel
                    // has a stride of 400, which gives 20000 bytes.
                    Util.Check(_pIBitmapSource->CopyPixels((uint)data.Stride, (uint)(data.Stride * data.Height), (byte*)data.Scan0), "CopyPixels");
                }
                finally
                {
                    // Unlocking in finally keeps the bitmap usable and disposable even when
                    // CopyPixels fails.
                    source.UnlockBits(data);
                }

                double cos = Math.Abs(Math.Cos(angle));
                double sin = Math.Abs(Math.Sin(angle));
                // The bounding box of the turned image: a 100×50 image at π/2 has cos 0 and sin 1,
                // which gives a 50×100 canvas.
                int width = (int)Math.Round(source.Width * cos + source.Height * sin);
                int height = (int)Math.Round(source.Width * sin + source.Height * cos);
                // The clipboard keeps the turned image, so it is not disposed here.
                Bitmap turned = new Bitmap(Math.Max(width, 1), Math.Max(height, 1), PixelFormat.Format32bppPArgb);
                using (Graphics graphics = Graphics.FromImage(turned))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // Moving the origin to the canvas centre makes the rotation turn about that
                    // point.
                    graphics.TranslateTransform(turned.Width / 2f, turned.Height / 2f);
                    // GDI+ turns clockwise for positive degrees, so the radians are negated and
                    // converted to turn the image counterclockwise.
                    graphics.RotateTransform((float)(-angle * 180.0 / Math.PI));
                    // Drawing at minus half the size centres the source on the origin, which now
                    // sits at the canvas centre.
                    graphics.DrawImage(source, -source.Width / 2f, -source.Height / 2f, source.Width, source.Height);
                }
                Clipboard.SetImage(turned);
            }
        }
    }
}
