/*
 * Exercises the WIC wrappers through a new WicImagingFactory for each test, disposed after it.
 * Decoders are made from a file name, a managed stream and a COM stream, and their first frame's
 * size is read. The animated GIF's frame count, palette and per-frame metadata are checked. A
 * format converter is scaled and copied to the clipboard. Decoding errors surface as ComException
 * carrying the HRESULT.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SeldaRex;
using Xunit;

namespace SeldaRex.Tests
{
    public class WicTests : IDisposable
    {
        private readonly WicImagingFactory _factory = new WicImagingFactory();

        public void Dispose() => _factory.Dispose();

        /// <summary>
        /// Takes the decoder over: the decoder and its first frame are both disposed once the size
        /// is read.
        /// </summary>
        private static D2D_Size FirstFrameSize(WicBitmapDecoder decoder)
        {
            using (decoder)
            using (WicBitmapFrameDecode frame = decoder.GetFrame(0))
            {
                return frame.GetSize();
            }
        }

        [Fact]
        public void DecodesStillImageFromFile()
        {
            D2D_Size size = FirstFrameSize(_factory.CreateDecoderFromFilename("data/still.png"));
            Assert.Equal((5u, 3u), (size.width, size.height));
        }

        [Fact]
        public void DecodesStillImageFromManagedStreamReadFromItsStart()
        {
            MemoryStream stream = new MemoryStream(File.ReadAllBytes("data/still.png"));
            // The position is left at the end, yet decoding still succeeds, so the stream is read
            // from its start.
            stream.Position = stream.Length;
            D2D_Size size = FirstFrameSize(_factory.CreateDecoderFromStream(stream));
            Assert.Equal((5u, 3u), (size.width, size.height));
        }

        [Fact]
        public unsafe void DecodesStillImageFromComStream()
        {
            using (ComStream comStream = new ComStream())
            {
                // The pointer from IStream.Create is released right after Assign, leaving
                // comStream to hold the stream during decoding.
                IStream* pStream = IStream.Create(File.OpenRead("data/still.png"));
                comStream.Assign(pStream);
                pStream->Release();

                D2D_Size size = FirstFrameSize(_factory.CreateDecoderFromStream(comStream));
                Assert.Equal((5u, 3u), (size.width, size.height));
            }
        }

        [Fact]
        public void DecodesAnimatedGifFramesWithTheirMetadata()
        {
            using (WicBitmapDecoder decoder = _factory.CreateDecoderFromFilename("data/animated.gif"))
            using (WICMetadataQueryReader reader = decoder.GetMedataDataQueryReader())
            using (WICPalette palette = _factory.CreatePalette())
            {
                Assert.Equal(3u, decoder.GetFrameCount());
                // The GIF's logical screen is 10 by 8; each frame below is placed at its own
                // rectangle inside it.
                D2D_SizeF global = reader.GetGlobalFrameSize();
                Assert.Equal((10f, 8f), (global.width, global.height));

                // CopyPalette returns true for the GIF. The background colour index from its
                // metadata picks opaque black from that palette.
                Assert.True(decoder.CopyPalette(palette));
                D2D_Color background = palette.GetColor(reader.GetBackgroundColorIndex());
                Assert.Equal((0x000000u, 1f), (background.rgb, background.a));

                // Per frame: the delay, the placement rectangle as left, top, right, bottom, and
                // the disposal method. The second frame's (2, 1, 6, 4) therefore means a 4 by 3
                // frame, which the size check matches against the decoded frame.
                var expected = new[]
                {
                    (100, new D2D_RectF(0, 0, 10, 8), DISPOSAL_METHODS.DM_NONE),
                    (200, new D2D_RectF(2, 1, 6, 4), DISPOSAL_METHODS.DM_BACKGROUND),
                    (50, new D2D_RectF(5, 4, 8, 7), DISPOSAL_METHODS.DM_PREVIOUS),
                };
                for (uint i = 0; i < 3; i++)
                {
                    using (WicBitmapFrameDecode frame = decoder.GetFrame(i))
                    using (WICMetadataQueryReader frameReader = frame.GetMedataDataQueryReader())
                    {
                        Assert.Equal(expected[i].Item1, frameReader.GetDelay());
                        Assert.Equal(expected[i].Item2.ToString(), frameReader.GetPosition().ToString());
                        Assert.Equal(expected[i].Item3, frameReader.GetFrameDisposal());
                        D2D_Size size = frame.GetSize();
                        Assert.True(expected[i].Item2.Size().op_Equality(new D2D_SizeF(size.width, size.height)));
                    }
                }
            }
        }

        [Fact]
        public void StillImageHasNoPaletteAndAPaletteIndexPastItsEndThrows()
        {
            using (WicBitmapDecoder decoder = _factory.CreateDecoderFromFilename("data/still.png"))
            using (WICPalette palette = _factory.CreatePalette())
            {
                // The PNG yields no palette, so CopyPalette returns false, and reading index 0 of
                // the empty palette throws.
                Assert.False(decoder.CopyPalette(palette));
                Assert.Throws<ComException>(() => palette.GetColor(0));
            }
        }

        [Fact]
        public void FormatConverterConvertsAndScalesToTheGivenSize()
        {
            using (WicBitmapDecoder decoder = _factory.CreateDecoderFromFilename("data/still.png"))
            using (WicBitmapFrameDecode frame = decoder.GetFrame(0))
            using (WicFormatConverter converter = _factory.CreateFormatConverter())
            {
                // Given a width and height, Initialize scales the 5 by 3 frame to 20 by 12 as it
                // converts.
                Assert.True(converter.Initialize(frame, 20, 12));
                D2D_Size size = converter.GetSize();
                Assert.Equal((20u, 12u), (size.width, size.height));
            }
        }

        [Fact]
        public void UndecodableBytesThrowComExceptionWithTheHResult()
        {
            // Four bytes that no decoder accepts.
            ComException error = Assert.Throws<ComException>(() => _factory.CreateDecoderFromStream(new MemoryStream(new byte[] { 1, 2, 3, 4 })));
            Assert.Equal(unchecked((int)0x88982F50), error.HResult); // WINCODEC_ERR_COMPONENTNOTFOUND
            // The message includes the code as "hr=" followed by its signed decimal value.
            Assert.Contains("hr=" + error.HResult, error.Message);
        }

        [Fact]
        public void CopyToClipboardPutsTheImageOnTheClipboard()
        {
            using (WicBitmapDecoder decoder = _factory.CreateDecoderFromFilename("data/still.png"))
            using (WicBitmapFrameDecode frame = decoder.GetFrame(0))
            using (WicFormatConverter converter = _factory.CreateFormatConverter())
            {
                // Initialize without a size is used here, and the converter is then copied to the
                // clipboard with Math.PI / 2 and null.
                converter.Initialize(frame);
                Clipboard.Clear();
                converter.CopyToClipboard(Math.PI / 2, null);
                Assert.True(Clipboard.ContainsImage());
            }
        }
    }
}
