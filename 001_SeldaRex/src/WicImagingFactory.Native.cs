/*
 * Creates WIC decoders, format converters, palettes and bitmaps from the one factory pointer it
 * owns. Each result comes back in a wrapper that takes over the new COM reference. Stream input is
 * first copied into memory, while a file path goes straight to WIC. ImageFileToClipboard links
 * these steps: decode a file, convert its first frame and copy it out.
 */
using System.IO;

namespace SeldaRex
{
    public partial class WicImagingFactory
    {
        public unsafe WicImagingFactory()
        {
            _pIWICFactory = IWICImagingFactory.Create();
        }

        private unsafe void DestroyNative()
        {
            _pIWICFactory = (IWICImagingFactory*)Util.Release(_pIWICFactory);
        }

        /// <summary>
        /// Decodes a copy of the whole stream, read from its start, so the caller keeps its stream
        /// and may close it at once.
        /// </summary>
        public unsafe WicBitmapDecoder CreateDecoderFromReadOnlyStream(Stream stream)
        {
            // The copy frees the decoder from the caller's stream, whose lifetime the caller still
            // controls.
            MemoryStream copy = new MemoryStream();
            // A stream that cannot seek is copied from wherever it stands now, not from its start.
            if (stream.CanSeek)
                stream.Position = 0;
            stream.CopyTo(copy);

            // Wraps the in-memory copy as a COM stream for WIC.
            IStream* pStream = IStream.Create(copy);
            try
            {
                return CreateDecoderFromStream(pStream);
            }
            finally
            {
                // Drops the reference this method got from Create, in finally so it also happens
                // when decoding fails.
                pStream->Release();
            }
        }

        public unsafe WicBitmapDecoder CreateDecoderFromStream(IStream* pStream)
        {
            IWICBitmapDecoder* pDecoder;
            // The result is checked before the decoder pointer is used.
            Util.Check(_pIWICFactory->CreateDecoderFromStream(pStream, &pDecoder), "CreateDecoderFromStream");
            WicBitmapDecoder decoder = new WicBitmapDecoder();
            // The wrapper takes over the one reference that CreateDecoderFromStream handed back.
            decoder.Attach(pDecoder);
            return decoder;
        }

        public unsafe WicBitmapDecoder CreateDecoderFromFilename(string filePath)
        {
            IWICBitmapDecoder* pDecoder;
            // Pinning the string gives WIC a stable pointer to its characters for the length of
            // the call.
            fixed (char* fp = filePath)
            {
                Util.Check(_pIWICFactory->CreateDecoderFromFilename(fp, &pDecoder), "CreateDecoderFromFilename");
            }
            WicBitmapDecoder decoder = new WicBitmapDecoder();
            decoder.Attach(pDecoder);
            return decoder;
        }

        public unsafe WicFormatConverter CreateFormatConverter()
        {
            IWICFormatConverter* pConverter;
            Util.Check(_pIWICFactory->CreateFormatConverter(&pConverter), "CreateFormatConverter");
            WicFormatConverter converter = new WicFormatConverter();
            converter.Attach(pConverter);
            return converter;
        }

        public unsafe WICPalette CreatePalette()
        {
            IWICPalette* pPalette;
            Util.Check(_pIWICFactory->CreatePalette(&pPalette), "CreatePalette");
            WICPalette palette = new WICPalette();
            palette.Attach(pPalette);
            return palette;
        }

        public unsafe WicBitmap CreateBitmap(uint width, uint height)
        {
            IWICBitmap* pBitmap;
            Util.Check(_pIWICFactory->CreateBitmap(width, height, &pBitmap), "CreateBitmap");
            WicBitmap bitmap = new WicBitmap();
            bitmap.Attach(pBitmap);
            return bitmap;
        }

        /// <summary>
        /// Puts the first frame of the image file on the clipboard, unrotated.
        /// </summary>
        public unsafe void ImageFileToClipboard(char* filePath)
        {
            // The using blocks dispose in reverse order, converter then frame then decoder, so
            // each object outlives the ones made from it.
            using (WicBitmapDecoder decoder = CreateDecoderFromFilename(new string(filePath)))
            using (WicBitmapFrameDecode frame = decoder.GetFrame(0))
            using (WicFormatConverter converter = CreateFormatConverter())
            {
                // The converter is initialised from the frame before any pixels are read from it.
                converter.Initialize(frame);
                // An angle of 0.0 leaves the image unturned, and no stream is passed.
                converter.CopyToClipboard(0.0, null);
            }
        }
    }
}
