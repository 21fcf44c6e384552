/*
 * Drives the Direct2D image control as the example viewer form hosts it. Each test shows the form
 * at a chosen client size and paints by refreshing the control and pumping Windows Forms messages.
 * It then reads the control's public properties, or its private fields and protected mouse
 * handlers through reflection. Images come from data files or from blank PNGs written to the temp
 * folder at chosen sizes. The last tests cover the WPF host that wraps the control and the WIC
 * helper's loading and rectangle fitting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using CyvaRa;
using ImageViewer;
using SeldaRex;
using Xunit;

namespace CyvaRa.Tests
{
    /// <summary>
    /// The control as the example hosts it, in a shown form under a virtual display.
    /// </summary>
    public class ImageControlTests : IDisposable
    {
        /// <summary>
        /// Set by Show or directly by a test, and null until then, which Dispose allows for.
        /// </summary>
        private ImageViewerForm _form;

        private D2DWinFormImageControl Control => _form.ImageControl;

        /// <summary>
        /// Shows the form at the given client size and paints once before the test reads anything.
        /// </summary>
        private void Show(int width, int height, params string[] paths)
        {
            _form = new ImageViewerForm(paths) { ClientSize = new Size(width, height) };
            _form.Show();
            Paint();
        }

        /// <summary>
        /// Refresh draws the control at once, and DoEvents then handles the messages queued
        /// meanwhile.
        /// </summary>
        private void Paint()
        {
            Control.Refresh();
            Application.DoEvents();
        }

        public void Dispose() => _form?.Dispose();

        /// <summary>
        /// Writes a blank bitmap of the given size as a PNG. The name holds the size, so tests
        /// asking for the same size overwrite one file.
        /// </summary>
        private static string WidePng(int width, int height)
        {
            string path = Path.Combine(Path.GetTempPath(), $"wide{width}x{height}.png");
            using (Bitmap bitmap = new Bitmap(width, height))
                bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        /// <summary>
        /// Calls the control's protected handler named by method with a single left-button event at
        /// (x, y). Delta carries the wheel amount, where -120 is one notch toward the user.
        /// </summary>
        private void Mouse(string method, int x, int y, int delta = 0)
        {
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, x, y, delta);
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(Control, new object[] { args });
        }

        /// <summary>
        /// Reads a private instance field of the control by name; a wrong name makes GetField
        /// return null and this call throw.
        /// </summary>
        private T Field<T>(string name) =>
            (T)typeof(D2DWinFormImageControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Control);

        [Fact]
        public void StillImageFromFileFitsTheControlAndTakesTheReportedRotation()
        {
            // The form is built without Show, so the view model's rotation can be set and Load
            // called before the first paint.
            _form = new ImageViewerForm(new[] { "data/still.png" });
            _form.ViewModel.ImageRotation = Rotation.Rotate90;
            _form.ViewModel.Load();
            _form.Show();
            Paint();

            D2D_Size size = Control.OriginalImagePixelSize;
            // The 5 by 3 image stays at scale 1, and the rotation set on the view model reaches
            // the control as 90 degrees.
            Assert.Equal((5u, 3u), (size.width, size.height));
            Assert.Equal(90, Control.RotationAngle);
            Assert.Equal(1, Control.ActualScale);
            Assert.Null(Control.ErrorInfo);
        }

        [Fact]
        public unsafe void StillImageFromComStream()
        {
            Show(200, 200);
            using (ComStream comStream = new ComStream())
            {
                // The local pointer is released right after Assign, which leaves comStream as the
                // holder of the stream used below.
                IStream* pStream = IStream.Create(File.OpenRead("data/still.png"));
                comStream.Assign(pStream);
                pStream->Release();

                Control.LoadImageFromComStream(comStream);
                Paint();
                Assert.Equal(5u, Control.OriginalImagePixelSize.width);
            }
        }

        [Fact]
        public void AnimatedGifPlaysItsFramesInOrderWithTheirDelaysAndLoops()
        {
            Show(200, 200, "data/animated.gif");
            // The animation comes from the private _animation field. Its size is the GIF's
            // 10-pixel-wide logical screen, and its background colour is black.
            D2DAnimation animation = Field<D2DAnimation>("_animation");
            Assert.Equal(10f, animation.AnimationSize.width);
            Assert.Equal(0x000000u, animation.BGColor.rgb);

            // Records (frame index, timer interval) pairs while pumping both the WPF dispatcher
            // and Windows Forms messages, for at most three seconds or five steps.
            var seen = new System.Collections.Generic.List<(int, double)>();
            DateTime end = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < end && seen.Count < 5)
            {
                ImageViewerForm.PumpDispatcher();
                Application.DoEvents();
                DispatcherTimer timer = Field<DispatcherTimer>("_animationTimer");
                var step = (animation.CurrentFrameIndex, timer.Interval.TotalMilliseconds);
                // A step is kept only while animating and only when it differs from the last one
                // kept, so repeated polls of one frame count once.
                if (animation.Animated && (seen.Count == 0 || !seen[seen.Count - 1].Equals(step)))
                    seen.Add(step);
            }
            Assert.Equal(5, seen.Count);
            // Frame delays are indexed by frame. Each step's timer interval must equal its frame's
            // delay, and each index must follow the previous one modulo 3, so frame 2 is followed
            // by (2 + 1) % 3 = 0.
            double[] delays = { 100, 200, 50 };
            for (int i = 0; i < seen.Count; i++)
            {
                Assert.Equal(delays[seen[i].Item1], seen[i].Item2);
                if (i > 0)
                    Assert.Equal((seen[i - 1].Item1 + 1) % 3, seen[i].Item1);
            }
            Assert.Null(Control.ErrorInfo);
        }

        [Fact]
        public void ZoomStepsByTenPercentAndStopsAtOriginalSizeAndTheCap()
        {
            Show(200, 200, "data/still.png");
            // The 5 by 3 image starts at scale 1 with zoom-in on and zoom-out off.
            Assert.Equal((1.0, true, false), (Control.ActualScale, Control.IsZoomInEnabled, Control.IsZoomOutEnabled));

            // One zoom-in step multiplies the scale by 1.1. It is rounded to six places because
            // 1.1 is not exact in binary.
            Control.ZoomIn();
            Paint();
            Assert.Equal((1.1, true, true), (Math.Round(Control.ActualScale, 6), Control.IsZoomInEnabled, Control.IsZoomOutEnabled));

            // One wheel notch toward the user zooms back to 1.0, and zoom-out turns off again at
            // the original size.
            Mouse("OnMouseWheel", 10, 10, -120);
            Paint();
            Assert.Equal((1.0, false), (Control.ActualScale, Control.IsZoomOutEnabled));

            // A custom scale of 2000 is capped at 8192 / 5 = 1638.4 for the 5-pixel-wide image,
            // which is a drawn width of 8192 pixels. Zoom-in turns off at the cap.
            Control.CustomScale = 2000;
            Paint();
            Assert.Equal((8192.0 / 5, false, true), (Control.ActualScale, Control.IsZoomInEnabled, Control.IsZoomOutEnabled));
        }

        [Fact]
        public void LargeImageFitsUniformlyAndZoomingOutSnapsBackToTheFit()
        {
            // A 400 by 100 image in a 200 by 200 client fits uniformly at 200 / 400 = 0.5.
            Show(200, 200, WidePng(400, 100));
            Assert.Equal(0.5, Control.ActualScale);

            // A scale of 0.4 is below the fit, so it snaps back to 0.5 with zoom-out disabled.
            Control.CustomScale = 0.4;
            Paint();
            Assert.Equal((0.5, false), (Control.ActualScale, Control.IsZoomOutEnabled));
        }

        [Fact]
        public void RotationIsNormalisedAndTurnsTheLaidOutSize()
        {
            // In a 400 by 200 client, the 400 by 100 image fits at scale 1.
            Show(400, 200, WidePng(400, 100));
            Assert.Equal(1, Control.ActualScale);

            // 450 degrees becomes 90. Turned, the image lays out 100 wide and 400 tall, so the fit
            // becomes 200 / 400 = 0.5.
            Control.RotationAngle = 450;
            Paint();
            Assert.Equal(90, Control.RotationAngle);
            Assert.Equal(0.5, Control.ActualScale);

            // Negative angles keep their sign, so -450 becomes -90, and a full turn of 360 becomes
            // 0.
            Control.RotationAngle = -450;
            Assert.Equal(-90, Control.RotationAngle);
            Control.RotationAngle = 360;
            Assert.Equal(0, Control.RotationAngle);
        }

        [Fact]
        public void DraggingAZoomedImagePansWithinItsEdges()
        {
            // At scale 1, a 400 by 400 image overflows the 200 by 200 client by 200 pixels each
            // way.
            Show(200, 200, WidePng(400, 400));
            Control.CustomScale = 1;
            Paint();

            // Capture is set first, as it is while the mouse is held down on the control.
            Control.Capture = true;
            Mouse("OnMouseDown", 100, 100);
            // Moving from (100, 100) to (70, 60) drags by (-30, -40), which becomes the offset.
            Mouse("OnMouseMove", 70, 60);
            Paint();
            Assert.Equal((-30.0, -40.0), (Control.ActualOffset_X, Control.ActualOffset_Y));

            // The offset is clamped to the overflow: at most (400 - 200) / 2 = 100 each way, so
            // (-500, 500) becomes (-100, 100).
            Control.SetCustomOffset(-500, 500);
            Paint();
            Assert.Equal((-100.0, 100.0), (Control.ActualOffset_X, Control.ActualOffset_Y));
        }

        [Fact]
        public void NavigationButtonsShowOnHoverCallTheViewModelAndFollowDimmed()
        {
            // Two paths are given and the first is shown, so only Next can execute.
            Show(200, 200, "data/still.png", "data/animated.gif");
            Assert.False(Control.PrevButton.ButtonCanExecute);
            Assert.True(Control.NextButton.ButtonCanExecute);

            // Gives the Next button bitmaps made from the still image, so that Assert.Same can
            // tell its default and hover states apart through NextBitmap.
            D2D1_DCRenderTarget target = WIC_Util.D2DFactory.CreateDCRenderTarget();
            using (D2D1_DeviceContext context = target.GetD2D1_DeviceContext())
            using (WicBitmapSource source = WIC_Util.LoadWicImageSource("data/still.png"))
            {
                Control.NextButton.D2DBitmap_Default = context.CreateBitmapFromWicBitmap(source);
                Control.NextButton.D2DBitmap_Hover = context.CreateBitmapFromWicBitmap(source);
            }
            // Entering the control puts the Next button's default bitmap in NextBitmap.
            typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Control, new object[] { EventArgs.Empty });
            Assert.Same(Control.NextButton.D2DBitmap_Default, Control.NextBitmap);
            Paint();
            Rectangle button = Control.NextButton.Position;
            // In a 200 by 200 client, the 40 by 40 Next button ends 12 pixels from the right edge
            // (148 + 40 = 188) and is centred vertically (80 + 20 = 100).
            Assert.Equal(new Rectangle(148, 80, 40, 40), button);

            // Moving over the button's centre swaps to the hover bitmap.
            Mouse("OnMouseMove", button.X + 20, button.Y + 20);
            Assert.Same(Control.NextButton.D2DBitmap_Hover, Control.NextBitmap);

            // While dimmed, Next cannot execute, and a click on it leaves Prev disabled, so the
            // shown image has not moved on.
            Control.Dimmed = true;
            Assert.False(Control.NextButton.ButtonCanExecute);
            Mouse("OnMouseUp", button.X + 20, button.Y + 20);
            Assert.False(Control.PrevButton.ButtonCanExecute);

            // Once undimmed, the click moves to the second path: Prev can execute, Next cannot,
            // and the GIF is held as an animation.
            Control.Dimmed = false;
            Mouse("OnMouseUp", button.X + 20, button.Y + 20);
            Paint();
            Assert.Equal((true, false), (Control.PrevButton.ButtonCanExecute, Control.NextButton.ButtonCanExecute));
            Assert.NotNull(Field<D2DAnimation>("_animation"));
        }

        [Fact]
        public void WatermarkIsSetFromAStreamATooLargeOneIsReportedAndANullStreamTurnsItOff()
        {
            Show(200, 200, "data/still.png");
            Control.SetWaterMark(File.OpenRead("data/still.png"), 30, 0.5);
            Paint();
            // Loading a watermark from a stream turns _useWaterMark on without recording an error.
            Assert.True(Field<bool>("_useWaterMark"));
            Assert.Null(Control.ErrorInfo);

            // A watermark too large for Direct2D is reported, and the draw is still ended.
            Control.SetWaterMark(File.OpenRead(WidePng(16385, 1)), 30, 0.5);
            Paint();
            Assert.Equal(unchecked((int)0x8899000F), Control.ErrorInfo.HResult);
            // The device context is kept so that the test can later check the same object is still
            // in use.
            D2D1_DeviceContext context = Field<D2D1_DeviceContext>("_deviceContext");

            // A null stream turns the watermark off, and the next paint keeps the same device
            // context.
            Control.SetWaterMark(null, 0, 0);
            Assert.False(Field<bool>("_useWaterMark"));
            Paint();
            Assert.Same(context, Field<D2D1_DeviceContext>("_deviceContext"));
        }

        [Fact]
        public void CopyPutsTheShownStillOrComposedFrameOnTheClipboard()
        {
            Show(200, 200, "data/still.png");
            // The clipboard is cleared before each copy, so ContainsImage reflects that copy,
            // first of the still image and then of the GIF's shown frame.
            Clipboard.Clear();
            Assert.True(Control.ImageSourceCopyToClipboard());
            Assert.True(Clipboard.ContainsImage());

            Control.LoadImageFromFile("data/animated.gif");
            Paint();
            Clipboard.Clear();
            Assert.True(Control.ImageSourceCopyToClipboard());
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void UndecodableFileLeavesTheControlEmptyWithErrorInfoAndAMissingPathDoesNothing()
        {
            // Three bytes that no decoder recognises.
            string bad = Path.Combine(Path.GetTempPath(), "bad.png");
            File.WriteAllBytes(bad, new byte[] { 1, 2, 3 });
            Show(200, 200, "data/still.png");

            Control.LoadImageFromFile(bad);
            // The failed load records the decoder's HRESULT and leaves no image, so reading the
            // size throws.
            Assert.Equal(unchecked((int)0x88982F50), Control.ErrorInfo.HResult);
            Assert.Throws<NullReferenceException>(() => Control.OriginalImagePixelSize);
            Paint();

            // A missing path records no error: ErrorInfo reads null afterward.
            Control.LoadImageFromFile("data/missing.png");
            Assert.Null(Control.ErrorInfo);
        }

        [Fact]
        public void WpfHostLoadsAPathSetBeforeItsInitializationAndReportsAnImageTooLargeToDraw()
        {
            // The WPF host makes its control when its initialization ends, as XAML ends it after
            // setting the literal values.
            var host = new WindowsFormsHost_D2DImage { LocalFilePath = "data/still.png" };
            // EndInit makes the control and loads the path set in the initializer.
            host.EndInit();
            Assert.Equal(5u, host.D2DWinFormImage.OriginalImagePixelSize.width);
            Assert.True(host.IsRenderingSuccess);
            var failures = new List<D2DRenderingFailedEventArgs>();
            host.D2DRenderingFailed += (sender, e) => failures.Add(e);
            // A view model with no paths and a callback that does nothing is attached before the
            // control is put in a form.
            host.D2DWinFormImage.SetBaseImageViewerVM(new ImageViewerVM(new string[0], path => { }));
            using (Form form = new Form { ClientSize = new Size(200, 200) })
            {
                host.D2DWinFormImage.Dock = DockStyle.Fill;
                form.Controls.Add(host.D2DWinFormImage);
                form.Show();

                // Direct2D makes no bitmap wider than 16384 pixels: the image loads, but is not drawn.
                host.D2DWinFormImage.LoadImageFromFile(WidePng(16385, 1));
                host.D2DWinFormImage.Refresh();
            }
            // The failure arrives once through D2DRenderingFailed, and IsRenderingSuccess turns
            // false.
            Assert.Equal(unchecked((int)0x8899000F), failures.Single().HResult);
            Assert.False(host.IsRenderingSuccess);
        }

        [Fact]
        public void WicUtilLoadsSourcesAndFitsRectangles()
        {
            // LoadWicImageSource returns null for a missing file. For the GIF stream, the returned
            // collection has a Count of 3, one per frame.
            Assert.Equal(3u, WIC_Util.LoadWicImageSource("data/still.png").GetSize().height);
            Assert.Null(WIC_Util.LoadWicImageSource("data/missing.png"));
            using (ComStream comStream = new ComStream())
            {
                unsafe
                {
                    IStream* pStream = IStream.Create(File.OpenRead("data/animated.gif"));
                    comStream.Assign(pStream);
                    pStream->Release();
                }
                Assert.Equal(3, WIC_Util.LoadWicImageSource(comStream).Count);
            }

            // For a 400 by 300 target, Center places 200 by 100 unscaled at (100, 100). The
            // uniform fit scales 200 by 100 by 2 to 400 by 200, centred at y 50. It scales 100 by
            // 200 by 1.5 to 150 by 300, centred at x 125.
            D2D_RectF target = new D2D_RectF(0, 0, 400, 300);
            Assert.Equal("D2D_RectF (100, 100, 300, 200)", WIC_Util.FitToTargetRect_Center(200, 100, target).ToString());
            Assert.Equal("D2D_RectF (0, 50, 400, 250)", WIC_Util.FitToTargetRect_Uniform_Center(200, 100, target).ToString());
            Assert.Equal("D2D_RectF (125, 0, 275, 300)", WIC_Util.FitToTargetRect_Uniform_Center(100, 200, target).ToString());
        }
    }
}
