// Stand-in for Windows Imaging Component (WIC): the native interfaces that SeldaRex points at,
// doing the real work with SkiaSharp. Decoders read PNG, JPEG, GIF, BMP and WebP; GIF frames keep
// their own rectangle, delay and disposal and the file's global size, background colour index and
// palette, answered through the metadata query names that WIC uses for GIF.
// Sources hold 32-bit premultiplied BGRA pixels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SkiaSharp;

namespace SeldaRex
{
    internal static unsafe class Wic
    {
        public const int WINCODEC_ERR_PROPERTYNOTFOUND = unchecked((int)0x88982F40);
        public const int WINCODEC_ERR_PALETTEUNAVAILABLE = unchecked((int)0x88982F45);
        public const int WINCODEC_ERR_COMPONENTNOTFOUND = unchecked((int)0x88982F50);
        public const int WINCODEC_ERR_NOTINITIALIZED = unchecked((int)0x88982F8C);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_FILENOTFOUND = unchecked((int)0x80070002);

        public static T Of<T>(void* p) where T : class => (T)((IUnknown*)p)->Target;
        public static void* New(object target) => (void*)IUnknown.Create(target);
    }

    internal class WicSource : IDisposable
    {
        public SKBitmap Bitmap;
        public Dictionary<string, uint> Metadata = new Dictionary<string, uint>();

        public void Dispose() => Bitmap?.Dispose();
    }

    internal class WicDecoder : IDisposable
    {
        private readonly SKData _data;
        private readonly SKCodec _codec;
        private readonly List<Dictionary<string, uint>> _gifFrames = new List<Dictionary<string, uint>>();
        public readonly Dictionary<string, uint> Metadata = new Dictionary<string, uint>();
        public uint[] Palette;

        private WicDecoder(byte[] bytes, SKData data, SKCodec codec)
        {
            _data = data;
            _codec = codec;
            // Every format gets these screen-size entries here, GIF or not, while in WIC the
            // /logscrdesc query names belong to GIF metadata only. For a GIF, ReadGifBlocks
            // overwrites them with the file's own values.
            Metadata["/logscrdesc/Width"] = (uint)codec.Info.Width;
            Metadata["/logscrdesc/Height"] = (uint)codec.Info.Height;
            if (codec.EncodedFormat == SKEncodedImageFormat.Gif)
                ReadGifBlocks(bytes);
        }

        public static WicDecoder Create(byte[] bytes)
        {
            SKData data = SKData.CreateCopy(bytes);
            SKCodec codec = SKCodec.Create(data);
            if (codec == null)
            {
                data.Dispose();
                return null;
            }
            return new WicDecoder(bytes, data, codec);
        }

        public int FrameCount => Math.Max(1, _codec.FrameCount);

        /// <summary>
        /// A GIF frame is its own rectangle drawn alone; frames of other formats come whole, each
        /// already composed over the ones before.
        /// </summary>
        public WicSource DecodeFrame(int index)
        {
            SKImageInfo info = _codec.Info.WithColorType(SKColorType.Bgra8888).WithAlphaType(SKAlphaType.Premul);
            SKBitmap canvas = new SKBitmap(info);
            canvas.Erase(SKColors.Transparent);
            SKCodecOptions options = new SKCodecOptions(index);
            if (_gifFrames.Count > 0 && _codec.GetFrameInfo(index, out SKCodecFrameInfo frameInfo) && frameInfo.RequiredFrame >= 0)
                options = new SKCodecOptions(index, frameInfo.RequiredFrame); // draw onto the cleared canvas as if it held the prior frame
            SKCodecResult result = _codec.GetPixels(info, canvas.GetPixels(), options);
            if (result != SKCodecResult.Success && result != SKCodecResult.IncompleteInput)
            {
                canvas.Dispose();
                return null;
            }

            WicSource frame = new WicSource { Bitmap = canvas };
            if (index < _gifFrames.Count)
            {
                frame.Metadata = _gifFrames[index];
                SKRectI rect = SKRectI.Intersect(info.Rect, SKRectI.Create((int)frame.Metadata["/imgdesc/Left"], (int)frame.Metadata["/imgdesc/Top"],
                    (int)frame.Metadata["/imgdesc/Width"], (int)frame.Metadata["/imgdesc/Height"]));
                SKBitmap subset = new SKBitmap();
                if (!rect.IsEmpty && canvas.ExtractSubset(subset, rect))
                    frame.Bitmap = subset.Copy();
                subset.Dispose();
                if (frame.Bitmap != canvas)
                    canvas.Dispose();
            }
            else if (_codec.GetFrameInfo(index, out SKCodecFrameInfo info2))
            {
                // Non-GIF frames also get GIF-style /grctlext and /imgdesc entries here, which WIC
                // gives only for GIF frames. The delay is kept in hundredths of a second, so a 100
                // ms duration gives 10.
                frame.Metadata["/grctlext/Delay"] = (uint)info2.Duration / 10;
                frame.Metadata["/grctlext/Disposal"] = (uint)DISPOSAL_NONE;
                frame.Metadata["/imgdesc/Left"] = 0;
                frame.Metadata["/imgdesc/Top"] = 0;
                frame.Metadata["/imgdesc/Width"] = (uint)info.Width;
                frame.Metadata["/imgdesc/Height"] = (uint)info.Height;
            }
            return frame;
        }

        private const int DISPOSAL_NONE = 1;

        private void ReadGifBlocks(byte[] d)
        {
            int U16(int at) => d[at] | d[at + 1] << 8;
            Metadata["/logscrdesc/Width"] = (uint)U16(6);
            Metadata["/logscrdesc/Height"] = (uint)U16(8);
            Metadata["/logscrdesc/BackgroundColorIndex"] = d[11];
            int pos = 13;
            if ((d[10] & 0x80) != 0)
            {
                Palette = new uint[2 << (d[10] & 7)];
                for (int i = 0; i < Palette.Length; i++, pos += 3)
                    Palette[i] = 0xFF000000u | (uint)d[pos] << 16 | (uint)d[pos + 1] << 8 | d[pos + 2];
            }

            uint delay = 0, disposal = 0;
            while (pos < d.Length)
            {
                byte block = d[pos++];
                if (block == 0x21)
                {
                    if (d[pos++] == 0xF9)
                    {
                        disposal = (uint)(d[pos + 1] >> 2 & 7);
                        delay = (uint)U16(pos + 2);
                    }
                }
                else if (block == 0x2C)
                {
                    _gifFrames.Add(new Dictionary<string, uint>
                    {
                        ["/imgdesc/Left"] = (uint)U16(pos),
                        ["/imgdesc/Top"] = (uint)U16(pos + 2),
                        ["/imgdesc/Width"] = (uint)U16(pos + 4),
                        ["/imgdesc/Height"] = (uint)U16(pos + 6),
                        ["/grctlext/Delay"] = delay,
                        ["/grctlext/Disposal"] = disposal,
                    });
                    delay = disposal = 0;
                    byte packed = d[pos + 8];
                    pos += 9 + ((packed & 0x80) != 0 ? 3 * (2 << (packed & 7)) : 0) + 1;
                }
                else
                {
                    break;
                }
                while (pos < d.Length && d[pos] != 0) // data sub-blocks
                    pos += d[pos] + 1;
                pos++;
            }
        }

        public void Dispose()
        {
            _codec.Dispose();
            _data.Dispose();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICImagingFactory
    {
        private IUnknown _unknown;

        /// <summary>Stands in for CoCreateInstance(CLSID_WICImagingFactory).</summary>
        public static IWICImagingFactory* Create() => (IWICImagingFactory*)IUnknown.Create(new object());

        public uint Release() => _unknown.Release();

        /// <summary>
        /// WIC's CreateDecoderFromStream also takes a vendor GUID and decode options. This stub has
        /// neither, and it rewinds the stream and reads all of it before decoding.
        /// </summary>
        public int CreateDecoderFromStream(IStream* pIStream, IWICBitmapDecoder** ppIDecoder)
        {
            MemoryStream bytes = new MemoryStream();
            byte[] buffer = new byte[81920];
            uint read;
            pIStream->Seek(0, 0, null);
            fixed (byte* p = buffer)
            {
                do
                {
                    pIStream->Read(p, (uint)buffer.Length, &read);
                    bytes.Write(buffer, 0, (int)read);
                } while (read > 0);
            }
            return CreateDecoder(bytes.ToArray(), ppIDecoder);
        }

        /// <summary>
        /// WIC's version also takes a vendor GUID, a desired access and decode options, none of
        /// which this stub has.
        /// </summary>
        public int CreateDecoderFromFilename(char* wzFilename, IWICBitmapDecoder** ppIDecoder)
        {
            string path = new string(wzFilename);
            if (!File.Exists(path))
                return Wic.E_FILENOTFOUND;
            return CreateDecoder(File.ReadAllBytes(path), ppIDecoder);
        }

        private static int CreateDecoder(byte[] bytes, IWICBitmapDecoder** ppIDecoder)
        {
            WicDecoder decoder = WicDecoder.Create(bytes);
            if (decoder == null)
                return Wic.WINCODEC_ERR_COMPONENTNOTFOUND;
            *ppIDecoder = (IWICBitmapDecoder*)Wic.New(decoder);
            return 0;
        }

        public int CreateFormatConverter(IWICFormatConverter** ppIFormatConverter)
        {
            *ppIFormatConverter = (IWICFormatConverter*)Wic.New(new WicSource());
            return 0;
        }

        public int CreatePalette(IWICPalette** ppIPalette)
        {
            *ppIPalette = (IWICPalette*)Wic.New(new WicPalette());
            return 0;
        }

        /// <summary>
        /// WIC's CreateBitmap also takes a pixel format and a cache option. This stub always makes
        /// premultiplied BGRA cleared to transparent.
        /// </summary>
        public int CreateBitmap(uint uiWidth, uint uiHeight, IWICBitmap** ppIBitmap)
        {
            SKBitmap bitmap = new SKBitmap(new SKImageInfo((int)uiWidth, (int)uiHeight, SKColorType.Bgra8888, SKAlphaType.Premul));
            bitmap.Erase(SKColors.Transparent);
            *ppIBitmap = (IWICBitmap*)Wic.New(new WicSource { Bitmap = bitmap });
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICBitmapDecoder
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();

        public int GetFrameCount(uint* pCount)
        {
            *pCount = (uint)((WicDecoder)_unknown.Target).FrameCount;
            return 0;
        }

        public int GetFrame(uint index, IWICBitmapFrameDecode** ppIBitmapFrame)
        {
            WicDecoder decoder = (WicDecoder)_unknown.Target;
            if (index >= decoder.FrameCount)
                return Wic.E_INVALIDARG;
            WicSource frame = decoder.DecodeFrame((int)index);
            if (frame == null)
                return Wic.WINCODEC_ERR_COMPONENTNOTFOUND;
            *ppIBitmapFrame = (IWICBitmapFrameDecode*)Wic.New(frame);
            return 0;
        }

        public int GetMetadataQueryReader(IWICMetadataQueryReader** ppIMetadataQueryReader)
        {
            *ppIMetadataQueryReader = (IWICMetadataQueryReader*)Wic.New(((WicDecoder)_unknown.Target).Metadata);
            return 0;
        }

        public int CopyPalette(IWICPalette* pIPalette)
        {
            uint[] palette = ((WicDecoder)_unknown.Target).Palette;
            if (palette == null)
                return Wic.WINCODEC_ERR_PALETTEUNAVAILABLE;
            Wic.Of<WicPalette>(pIPalette).Colors = palette;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICBitmapSource
    {
        private IUnknown _unknown;

        public uint AddRef() => _unknown.AddRef();
        public uint Release() => _unknown.Release();

        public int GetSize(uint* puiWidth, uint* puiHeight)
        {
            SKBitmap bitmap = ((WicSource)_unknown.Target).Bitmap;
            if (bitmap == null)
                return Wic.WINCODEC_ERR_NOTINITIALIZED;
            *puiWidth = (uint)bitmap.Width;
            *puiHeight = (uint)bitmap.Height;
            return 0;
        }

        /// <summary>Copies every row, premultiplied BGRA, into the buffer at the given stride.</summary>
        public int CopyPixels(uint cbStride, uint cbBufferSize, byte* pbBuffer)
        {
            // WIC's CopyPixels takes a source rectangle first. This stub has no rectangle and
            // always copies the whole bitmap.
            SKBitmap bitmap = ((WicSource)_unknown.Target).Bitmap;
            if (bitmap == null)
                return Wic.WINCODEC_ERR_NOTINITIALIZED;
            if (cbStride < bitmap.RowBytes || cbBufferSize < cbStride * (uint)bitmap.Height)
                return Wic.E_INVALIDARG;
            byte* src = (byte*)bitmap.GetPixels();
            for (int y = 0; y < bitmap.Height; y++)
                Buffer.MemoryCopy(src + y * bitmap.RowBytes, pbBuffer + y * cbStride, cbStride, bitmap.RowBytes);
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICBitmapFrameDecode
    {
        private IUnknown _unknown;

        public int GetMetadataQueryReader(IWICMetadataQueryReader** ppIMetadataQueryReader)
        {
            *ppIMetadataQueryReader = (IWICMetadataQueryReader*)Wic.New(((WicSource)_unknown.Target).Metadata);
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICFormatConverter
    {
        private IUnknown _unknown;

        /// <summary>
        /// Converts the source to 32-bit premultiplied BGRA; a width and height other than zero
        /// also scale it to that size.
        /// </summary>
        public int Initialize(IWICBitmapSource* pISource, uint width, uint height)
        {
            SKBitmap source = Wic.Of<WicSource>(pISource).Bitmap;
            if (source == null)
                return Wic.WINCODEC_ERR_NOTINITIALIZED;
            // WIC's IWICFormatConverter::Initialize takes a destination pixel format, dither type,
            // palette, alpha threshold and palette translation, and it does not resize. Here the
            // format is fixed to premultiplied BGRA, and a width and height are taken instead.
            SKImageInfo info = new SKImageInfo(width == 0 ? source.Width : (int)width, height == 0 ? source.Height : (int)height,
                SKColorType.Bgra8888, SKAlphaType.Premul);
            SKBitmap converted = new SKBitmap(info);
            if (!source.ScalePixels(converted, SKFilterQuality.High))
            {
                converted.Dispose();
                return Wic.E_INVALIDARG;
            }
            WicSource target = (WicSource)_unknown.Target;
            target.Bitmap?.Dispose();
            target.Bitmap = converted;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICBitmapScaler
    {
        private IUnknown _unknown;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICBitmap
    {
        private IUnknown _unknown;
    }

    internal class WicPalette
    {
        public uint[] Colors = new uint[0];
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICPalette
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();

        public int GetColorCount(uint* pcCount)
        {
            *pcCount = (uint)((WicPalette)_unknown.Target).Colors.Length;
            return 0;
        }

        /// <summary>Colours are 0xAARRGGBB.</summary>
        public int GetColors(uint cCount, uint* pColors, uint* pcActualColors)
        {
            uint[] colors = ((WicPalette)_unknown.Target).Colors;
            uint count = Math.Min(cCount, (uint)colors.Length);
            for (int i = 0; i < count; i++)
                pColors[i] = colors[i];
            *pcActualColors = count;
            return 0;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct IWICMetadataQueryReader
    {
        private IUnknown _unknown;

        public uint Release() => _unknown.Release();

        /// <summary>Reads one value by its WIC query name, such as "/grctlext/Delay".</summary>
        public int GetMetadataByName(char* wzName, uint* pvarValue)
        {
            // WIC writes a PROPVARIANT here, while this stub writes a bare uint and knows only the
            // names stored in its dictionary.
            if (!((Dictionary<string, uint>)_unknown.Target).TryGetValue(new string(wzName), out uint value))
                return Wic.WINCODEC_ERR_PROPERTYNOTFOUND;
            *pvarValue = value;
            return 0;
        }
    }
}
