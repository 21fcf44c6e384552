using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SkiaSharp;

namespace Ixravex.Imaging
{
    /// <summary>
    /// Decodes a WebP file, still or animated, into the frames of an AnimationItem.
    /// </summary>
    public static class WebPDecoder
    {
        /// <summary>
        /// Adds one AnimationFrame per frame, each composed over the ones before it, with its
        /// duration in milliseconds, and sets RepeatCount to the file's loop count (0 loops for
        /// ever). False, with no frames added, when the file is not a WebP that decodes.
        /// </summary>
        public static bool Decode(string path, AnimationItem item)
        {
            using (SKCodec codec = SKCodec.Create(path))
            {
                if (codec == null || codec.EncodedFormat != SKEncodedImageFormat.Webp)
                    return false;

                SKImageInfo info = codec.Info.WithColorType(SKColorType.Bgra8888).WithAlphaType(SKAlphaType.Unpremul);
                int frameCount = Math.Max(1, codec.FrameCount);
                using (SKBitmap canvas = new SKBitmap(info))
                {
                    canvas.Erase(SKColors.Transparent);
                    for (int i = 0; i < frameCount; i++)
                    {
                        // The canvas still holds frame i - 1, which frame i is drawn over.
                        SKCodecResult result = codec.GetPixels(info, canvas.GetPixels(), new SKCodecOptions(i, i - 1));
                        if (result != SKCodecResult.Success)
                        {
                            item.UnloadImageResource();
                            return false;
                        }

                        codec.GetFrameInfo(i, out SKCodecFrameInfo frameInfo);
                        item.Frames.Add(new AnimationFrame(frameInfo.Duration, ToBitmap(canvas)));
                    }
                }

                int repetitions = codec.RepetitionCount;
                item.RepeatCount = repetitions < 0 ? 0 : repetitions + 1;
                return true;
            }
        }

        private static Bitmap ToBitmap(SKBitmap source)
        {
            Bitmap bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] pixels = source.Bytes;
            for (int y = 0; y < source.Height; y++)
                Marshal.Copy(pixels, y * source.RowBytes, data.Scan0 + y * data.Stride, source.Width * 4);
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
