/*
 * Walks the command-line arguments in order. Each plain path is decoded with the WIC factory and
 * its frames are printed; --clipboard takes the next argument as the file to copy. For a GIF, each
 * frame also shows its delay, position and disposal from the metadata reader. A .webp path is also
 * loaded as an AnimationItem, so its frames and repeat count print next to WIC's. A ComException
 * is printed with its HRESULT, and the next arguments still run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixravex.Imaging;
using SeldaRex;

namespace ImageFrames
{
    /// <summary>
    /// Prints the frames that SeldaRex's WicImagingFactory decodes from each image file named on
    /// the command line, and for a WebP file the frames of an AnimationItem; with --clipboard FILE
    /// it puts that image on the clipboard.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms clipboard calls need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            using (WicImagingFactory factory = new WicImagingFactory())
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // A --clipboard with no argument after it fails the bounds test, so it is
                    // treated as a file path itself.
                    if (args[i] == "--clipboard" && i + 1 < args.Length)
                        CopyToClipboard(factory, args[++i]);
                    else
                        PrintFrames(factory, args[i]);
                }
            }
        }

        private static void PrintFrames(WicImagingFactory factory, string path)
        {
            // The extension test ignores case, so ".GIF" also gets the metadata details.
            bool gif = Path.GetExtension(path).Equals(".gif", StringComparison.OrdinalIgnoreCase);
            try
            {
                using (WicBitmapDecoder decoder = factory.CreateDecoderFromFilename(path))
                {
                    uint count = decoder.GetFrameCount();
                    Console.WriteLine($"{path}: {count} frame(s)");
                    for (uint i = 0; i < count; i++)
                    {
                        using (WicBitmapFrameDecode frame = decoder.GetFrame(i))
                        {
                            D2D_Size size = frame.GetSize();
                            string line = $"  frame {i}: {size.width}x{size.height}";
                            if (gif)
                            {
                                using (WICMetadataQueryReader reader = frame.GetMedataDataQueryReader())
                                {
                                    D2D_RectF position = reader.GetPosition();
                                    line += $", delay {reader.GetDelay()} ms, at ({position.left},{position.top})-({position.right},{position.bottom}), {reader.GetFrameDisposal()}";
                                }
                            }
                            Console.WriteLine(line);
                        }
                    }
                }
            }
            catch (ComException e)
            {
                Console.WriteLine($"{path}: not decoded, hr=0x{e.HResult:X8} ({e.Message})");
            }

            // This sits outside the try, so a WebP that WIC failed to decode is still tried as an
            // AnimationItem.
            if (Path.GetExtension(path).Equals(".webp", StringComparison.OrdinalIgnoreCase))
            {
                using (AnimationItem item = new AnimationItem(path))
                {
                    // When loading fails, nothing is printed beyond this line.
                    if (!item.LoadImageResource())
                    {
                        Console.WriteLine($"{path}: AnimationItem.LoadImageResource returned false");
                        return;
                    }
                    Console.WriteLine($"{path}: AnimationItem, {item.Frames.Count} frame(s), RepeatCount {item.RepeatCount}");
                    for (int i = 0; i < item.Frames.Count; i++)
                        Console.WriteLine($"  frame {i}: {item.Frames[i].Duration} ms, {item.Frames[i].BitmapImage.Width}x{item.Frames[i].BitmapImage.Height}");
                }
            }
        }

        private static void CopyToClipboard(WicImagingFactory factory, string path)
        {
            try
            {
                factory.ImageFileToClipboard(path);
                // ContainsImage reports whether the clipboard now holds data in an image format.
                Console.WriteLine($"{path}: on the clipboard, which holds an image: {Clipboard.ContainsImage()}");
            }
            catch (ComException e)
            {
                Console.WriteLine($"{path}: not copied, hr=0x{e.HResult:X8} ({e.Message})");
            }
        }
    }
}
