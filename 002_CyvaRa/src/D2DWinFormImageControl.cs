/*
 * Shows one still or animated image in a WinForms control by painting through a Direct2D DC render
 * target bound to the control's device context, with zoom, pan, rotation, dimming, a watermark and
 * previous/next buttons drawn on top. A load method runs Cleanup, decodes with WIC, and either
 * keeps a converted still source or builds a D2DAnimation whose frames a DispatcherTimer advances
 * by invalidating the control. Every paint runs OnPaint, Draw, an optional frame composition,
 * CalcRenderingRect and Draw_D2D. Property setters request repaints and set the shared
 * _bNeedRedraw flag, which tells Draw not to advance the animation on those paints. An attached
 * view model supplies button states, image orientation and button clicks, and is detached in
 * OnDestroy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using SeldaRex;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;
using Point = System.Drawing.Point;

namespace CyvaRa
{
    /// <summary>
    /// Owns the Direct2D and WIC resources it creates; Cleanup releases them, and so does OnDestroy
    /// on WM_DESTROY, while the Dispose override itself only frees designer components. Raises
    /// PropertyChanged for layout results so a host can bind zoom and offset state.
    /// </summary>
    public class D2DWinFormImageControl : System.Windows.Forms.UserControl, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by SetBaseImageViewerVM and cleared by BaseImageViewerVMCleanup; button-state
        /// refreshes treat null as disabled.
        /// </summary>
        private IBaseD2DImageViewerVM _baseImageViewerVM;

        /// <summary>
        /// Converted source of a single-frame image; it stays null for animations, which keep their
        /// frames in _animation. Draw turns it into _d2D_Bitmap once per device.
        /// </summary>
        private WicFormatConverter _originalWicBitmapSource;
        /// <summary>
        /// Decoded watermark, kept across image loads and released only when replaced or in
        /// OnDestroy.
        /// </summary>
        private WicFormatConverter _waterMarkSource;
        /// <summary>
        /// The DC render target and its device context are created together in Draw, and recreated
        /// after a failed EndDraw sets _deviceContext to null.
        /// </summary>
        private D2D1_DCRenderTarget _d2D1_DCRenderTarget;
        private D2D1_DeviceContext _deviceContext;
        /// <summary>
        /// Bitmap drawn as the image: created once from the still source, or fetched again from the
        /// composition target on every paint of an animation.
        /// </summary>
        private D2D_Bitmap _d2D_Bitmap;
        /// <summary>
        /// Its ticks only invalidate; UpdateAnimationFrame retunes its interval to each frame's
        /// delay.
        /// </summary>
        private DispatcherTimer _animationTimer;
        private D2DAnimation _animation;

        /// <summary>
        /// Animation composition state: _d2D1_BitmapRenderTarget accumulates frames for display and
        /// _savedBitmap holds a copy of it for frames whose disposal restores the previous image;
        /// the WIC render target draws the same frames into _wicBitmap, the source copied to the
        /// clipboard for animations.
        /// </summary>
        private D2D_Bitmap _savedBitmap;
        private D2D1_BitmapRenderTarget _d2D1_BitmapRenderTarget;
        private WicBitmap _wicBitmap;
        private D2D_Bitmap _savedWicBitmap;
        private D2D_RenderTarget _d2D1_WicRenderTarget;

        /// <summary>
        /// Button states saved while Dimmed is true and put back when it turns false.
        /// </summary>
        private bool _tempPrevButtonExecute;
        private bool _tempNextButtonExecute;

        /// <summary>
        /// Stream of the last stream-loaded still image, passed along when copying to the
        /// clipboard; null after file loads, failed loads and Cleanup.
        /// </summary>
        private ComStream _comStream;

        private D2D_Bitmap _prevBitmap;

        public D2DWinFormImageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bitmap shown for the previous button, one of the button's default, hover or disabled
        /// bitmaps, or null to hide it. A change flags _bNeedRedraw so the repaint it triggers
        /// leaves the animation on its current frame.
        /// </summary>
        public D2D_Bitmap PrevBitmap
        {
            get { return _prevBitmap; }
            set
            {
                if (_prevBitmap == value)
                    return;

                _bNeedRedraw = true;
                _prevBitmap = value;
                Invalidate();
            }
        }

        private D2D_Bitmap _nextBitmap;

        /// <summary>
        /// Same rules as PrevBitmap, for the next button.
        /// </summary>
        public D2D_Bitmap NextBitmap
        {
            get { return _nextBitmap; }
            set
            {
                if (_nextBitmap == value)
                    return;
                _bNeedRedraw = true;
                _nextBitmap = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Base size before DPI scaling; Draw multiplies it by DpiScaleFactor and stores the
        /// resulting on-screen rectangle in Position for hit tests.
        /// </summary>
        public Model.D2DButtonInfo PrevButton { get; private set; } = new Model.D2DButtonInfo
        {
            Size = new D2D_SizeF(40, 40)
        };

        public Model.D2DButtonInfo NextButton { get; private set; } = new Model.D2DButtonInfo
        {
            Size = new D2D_SizeF(40, 40)
        };

        /// <summary>
        /// Multiplies the image size in CalcRenderingRect, the 8192 bitmap cap and the button
        /// geometry; 1 means no scaling.
        /// </summary>
        public float DpiScaleFactor { get; set; } = 1;



        public Action RequestNextTooltip;

        /// <summary>
        /// Handler the view model's clipboard request is routed to; with no handler the request
        /// reports false.
        /// </summary>
        public event Func<bool> BitmapCopyToClipboard;
        public event Action<System.Windows.Forms.MouseEventArgs> MouseButtonUp;

        private bool _useWaterMark;

        private float _waterMarkAngle;
        private float _waterMarkOpacity;
        private bool _bDimmed;

        private double _actualScale;

        /// <summary>
        /// Scale the last layout actually used, relative to the DPI-scaled image size; 0 until the
        /// first layout after Cleanup.
        /// </summary>
        public double ActualScale
        {
            get { return _actualScale; }
            private set
            {
                if (_actualScale == value)
                    return;

                _actualScale = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActualScale)));
            }
        }

        private double _actualOffset_X;

        /// <summary>
        /// Horizontal pan after clamping, in the units of the client rectangle; 0 whenever the
        /// image fits the control's width.
        /// </summary>
        public double ActualOffset_X
        {
            get { return _actualOffset_X; }
            private set
            {
                if (_actualOffset_X == value)
                    return;

                _actualOffset_X = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActualOffset_X)));
            }
        }

        private double _actualOffset_Y;

        /// <summary>
        /// Vertical pan after clamping; 0 whenever the image fits the control's height.
        /// </summary>
        public double ActualOffset_Y
        {
            get { return _actualOffset_Y; }
            private set
            {
                if (_actualOffset_Y == value)
                    return;

                _actualOffset_Y = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActualOffset_Y)));
            }
        }

        private double _customScale;

        /// <summary>
        /// Requested zoom; 0 means fit mode, where CalcRenderingRect chooses the scale. The flag is
        /// cleared first, so when no repaint is requested here the next timer paint still advances
        /// the animation; a repaint is requested only when the new value differs from the scale on
        /// screen. Layout writes the clamped scale back into _customScale.
        /// </summary>
        public double CustomScale
        {
            get => _customScale;
            set
            {
                _bNeedRedraw = false;
                if (_customScale == value)
                    return;

                _customScale = value;

                if (_customScale == _actualScale)
                    return;
                _bNeedRedraw = true;
                Invalidate();
            }
        }

        private double _rotationAngle;

        public double RotationAngle
        {
            get => _rotationAngle;
            set
            {
                _bNeedRedraw = false;
                if (_rotationAngle == value)
                    return;

                // Whole turns are removed: 450 becomes 90 and 720 becomes 0. The remainder keeps
                // the sign, so -450 becomes -90.
                if (value >= 360 || value <= -360) 
                {
                    _rotationAngle = value % 360;
                }
                else
                {
                    _rotationAngle = value;
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RotationAngle)));
                _bNeedRedraw = true;
                Invalidate();
            }
        }

        private bool _isZoomInEnabled;

        /// <summary>
        /// Set by CalcRenderingRect; zoom-in turns off only at the bitmap size cap, zoom-out turns
        /// off in fit mode and when a zoom snaps to 1:1 or to the fitted size.
        /// </summary>
        public bool IsZoomInEnabled
        {
            get => _isZoomInEnabled;
            private set
            {
                if (_isZoomInEnabled == value)
                    return;

                _isZoomInEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsZoomInEnabled)));
            }
        }

        private bool _isZoomOutEnabled;

        public bool IsZoomOutEnabled
        {
            get => _isZoomOutEnabled;
            private set
            {
                if (_isZoomOutEnabled == value)
                    return;

                _isZoomOutEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsZoomOutEnabled)));
            }
        }

        /// <summary>
        /// Mirrors the view model's flag and follows it through UseD2DImageChanged.
        /// </summary>
        public bool UseD2DImage { get; set; }

        /// <summary>
        /// Attaches the view model: subscribes to its flag and clipboard events, reads both button
        /// states now, and installs the callbacks it calls when those states change. The callbacks
        /// are assigned, not added, so they replace whatever the view model held.
        /// BaseImageViewerVMCleanup undoes each of these steps.
        /// </summary>
        public void SetBaseImageViewerVM(IBaseD2DImageViewerVM baseImageViewerVM)
        {
            _baseImageViewerVM = baseImageViewerVM;
            _baseImageViewerVM.UseD2DImageChanged += BaseImageViewerVM_UseD2DImageChanged;
            _baseImageViewerVM.BitmapCopyToClipboard += BaseImageViewerVM_BitmapCopyToClipboard;

            SetNextButtonCanExecute();
            SetPreviousButtonCanExecute();

            _baseImageViewerVM.NextMediaBtnStatusChanged = new Action(SetNextButtonCanExecute);
            _baseImageViewerVM.PreviousMediaBtnStatusChanged = new Action(SetPreviousButtonCanExecute);

            UseD2DImage = baseImageViewerVM.UseD2DImage;
        }

        /// <summary>
        /// Copies the view model's answer for the next button, or false with no view model; the
        /// view model calls this again whenever that state changes.
        /// </summary>
        private void SetNextButtonCanExecute()
        {
            if (_baseImageViewerVM != null)
            {
                NextButton.ButtonCanExecute = _baseImageViewerVM.ImageViewerNextMediaButtonCanExecute();
            }
            else
            {
                NextButton.ButtonCanExecute = false;
            }
        }
        private void SetPreviousButtonCanExecute()
        {
            if (_baseImageViewerVM != null)
            {
                PrevButton.ButtonCanExecute = _baseImageViewerVM.ImageViewerPreviousMediaButtonCanExecute();
            }
            else
            {
                PrevButton.ButtonCanExecute = false;
            }
        }

        /// <summary>
        /// Reverses every hookup made in SetBaseImageViewerVM and drops the reference; called from
        /// OnDestroy.
        /// </summary>
        private void BaseImageViewerVMCleanup()
        {
            if (_baseImageViewerVM != null)
            {
                _baseImageViewerVM.BitmapCopyToClipboard -= BaseImageViewerVM_BitmapCopyToClipboard;
                _baseImageViewerVM.UseD2DImageChanged -= BaseImageViewerVM_UseD2DImageChanged;
                _baseImageViewerVM.NextMediaBtnStatusChanged = null;
                _baseImageViewerVM.PreviousMediaBtnStatusChanged = null;
                _baseImageViewerVM = null;
            }
        }

        private void BaseImageViewerVM_UseD2DImageChanged(bool useD2DImage)
        {
            UseD2DImage = useD2DImage;
        }

        /// <summary>
        /// Lets the view model ask the host to copy the image; false when no host handler is
        /// attached.
        /// </summary>
        private bool BaseImageViewerVM_BitmapCopyToClipboard()
        {
            if (BitmapCopyToClipboard == null)
            {
                return false;
            }
            return BitmapCopyToClipboard();
        }

        /// <summary>
        /// A null stream only switches the watermark off and keeps the decoded source. Otherwise
        /// frame 0 is decoded and converted, replacing any earlier watermark, and the angle and
        /// opacity are stored as floats for FillWaterMark.
        /// </summary>
        public void SetWaterMark(Stream waterMarkStream, double waterMarkAngle, double waterMarkOpacity)
        {
            if (waterMarkStream == null)
            {
                _useWaterMark = false;
                Invalidate();
                return;
            }

            _waterMarkAngle = (float)waterMarkAngle;
            _waterMarkOpacity = (float)waterMarkOpacity;

            using (var wicBitmapDecoder = WIC_Util.WicImagingFactory.CreateDecoderFromReadOnlyStream(waterMarkStream))
            {
                using (var wicBitmapFrameDecode = wicBitmapDecoder.GetFrame(0))
                {
                    _waterMarkSource?.Dispose();
                    _waterMarkSource = WIC_Util.WicImagingFactory.CreateFormatConverter();
                    _waterMarkSource.Initialize(wicBitmapFrameDecode);

                    _useWaterMark = true;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Dimming saves both button states and disables the buttons; undimming puts back the saved
        /// states. While dimmed, Draw adds the dim overlay, and wheel zoom and button clicks are
        /// ignored.
        /// </summary>
        public bool Dimmed
        {
            get { return _bDimmed; }
            set
            {
                if (_bDimmed == value)
                    return;

                _bDimmed = value;

                if (!value)
                {
                    PrevButton.ButtonCanExecute = _tempPrevButtonExecute;
                    NextButton.ButtonCanExecute = _tempNextButtonExecute;
                }
                else
                {
                    _tempPrevButtonExecute = PrevButton.ButtonCanExecute;
                    _tempNextButtonExecute = NextButton.ButtonCanExecute;

                    NextButton.ButtonCanExecute = false;
                    PrevButton.ButtonCanExecute = false;
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Last COM failure from loading, copying or drawing; Cleanup resets it to null at the
        /// start of each load.
        /// </summary>
        public D2DWinFormImageControlErrorInfo ErrorInfo { get; private set; }

        /// <summary>
        /// Steps 10% up from the scale on screen: 0.5 becomes 0.55. Before any layout ActualScale
        /// is 0 and the step starts from 1, giving 1.1. Any nonzero result leaves fit mode.
        /// </summary>
        public void ZoomIn()
        {
            var scale = ActualScale;
            if (scale == 0)
                scale = 1;

            var newScale = scale + scale * 0.1;
            CustomScale = newScale;
        }

        /// <summary>
        /// Steps 10% down: 1 becomes 0.9. CalcRenderingRect may then snap the result to 1:1 or to
        /// the fitted size.
        /// </summary>
        public void ZoomOut()
        {
            var scale = ActualScale;
            if (scale == 0)
                scale = 1;

            var newScale = scale - scale * 0.1;
            CustomScale = newScale;
        }

        /// <summary>
        /// Size of the still image's converted source; animations keep no such source.
        /// </summary>
        public D2D_Size OriginalImagePixelSize => _originalWicBitmapSource.GetSize();

        private uint _maxBitmapPixelSize = 2560;
        public uint MaxBitmapPixelSize
        {
            get
            {
                return _maxBitmapPixelSize;
            }
            set
            {
                if (_maxBitmapPixelSize == value)
                    return;

                _maxBitmapPixelSize = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MaxBitmapPixelSize)));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<string> LogCallback;

        /// <summary>
        /// Forwards to LogCallback when there is a subscriber.
        /// </summary>
        protected void Log(string log)
        {
            LogCallback?.Invoke(log);
        }

        /// <summary>
        /// Passes the sender and arguments unchanged to the view model's handler of the same name.
        /// </summary>
        public void BizTalkD2DImage_D2DRenderingFailed(object sender, D2DRenderingFailedEventArgs e)
        {
            _baseImageViewerVM.BizTalkD2DImage_D2DRenderingFailed(sender, e);
        }

        /// <summary>
        /// Raised from Draw when the image bitmap cannot be created or the dim or watermark pass
        /// fails.
        /// </summary>
        public event Action<D2DRenderingFailedEventArgs> ImageRenderFailed;

        private double _customOffset_X;
        private double _customOffset_Y;

        /// <summary>
        /// Requests a pan. A repaint is requested only when a coordinate changed and differs from
        /// the clamped offset on screen, and it is flagged so the animation stays on its frame.
        /// CalcRenderingRect clamps the request and writes the clamped values back.
        /// </summary>
        public void SetCustomOffset(double x, double y)
        {
            _bNeedRedraw = false;

            if (_customOffset_X != x)
            {
                _customOffset_X = x;

                if (_customOffset_X != _actualOffset_X)
                    _bNeedRedraw = true;
            }

            if (_customOffset_Y != y)
            {
                _customOffset_Y = y;

                if (_customOffset_Y != _actualOffset_Y)
                    _bNeedRedraw = true;
            }

            if (!_bNeedRedraw)
                return;

            Invalidate();
        }

        /// <summary>
        /// Cleanup runs first, so a null stream leaves an empty control. The stream is kept for
        /// clipboard copies of still images; on a COM failure it is dropped and ErrorInfo records
        /// the error instead of the exception escaping.
        /// </summary>
        public void LoadImageFromComStream(ComStream comStream)
        {
            Cleanup();

            if (comStream == null)
                return;

            try
            {
                _comStream = comStream;

                using (WicBitmapDecoder wicBitmapDecoder = WIC_Util.WicImagingFactory.CreateDecoderFromStream(comStream))
                {
                    LoadImageMetadataByDecoder(wicBitmapDecoder);
                }
            }
            catch (ComException comException)
            {
                _comStream = null; 
                ErrorInfo = new D2DWinFormImageControlErrorInfo(comException);
            }
        }

        /// <summary>
        /// One frame or fewer takes the still path; more frames build an animation. Each path
        /// disposes the previous source or animation before replacing it.
        /// </summary>
        public void LoadImageMetadataByDecoder(WicBitmapDecoder decoder)
        {
            if (decoder.GetFrameCount() <= 1)
            {
                using (var frameDecode = decoder.GetFrame(0))
                {
                    _originalWicBitmapSource?.Dispose();
                    _originalWicBitmapSource = WIC_Util.WicImagingFactory.CreateFormatConverter();
                    _originalWicBitmapSource.Initialize(frameDecode);
                    Invalidate();
                    // The view model reports the image's stored orientation, and it is applied as
                    // RotationAngle. A picture that the WPF host loads as it is initialized comes
                    // before any view model, and stays unturned.
                    _baseImageViewerVM?.ImageSourceLoaded(imageRotation =>
                    {
                        switch (imageRotation)
                        {
                            case Rotation.Rotate0:
                                break;
                            case Rotation.Rotate90:
                                RotationAngle = 90;
                                break;
                            case Rotation.Rotate180:
                                RotationAngle = 180;
                                break;
                            case Rotation.Rotate270:
                                RotationAngle = 270;
                                break;
                        }
                    });
                }

                return;
            }

            // The container metadata initializes the animation, and the palette's background color
            // is stored only when the decoder has a palette to copy.
            using (WICMetadataQueryReader mdqReader = decoder.GetMedataDataQueryReader())
            {
                _animation?.Dispose();
                _animation = new D2DAnimation();
                _animation.Initialize(mdqReader);

                using (WICPalette palette = WIC_Util.WicImagingFactory.CreatePalette())
                {
                    if (palette != null && decoder.CopyPalette(palette))
                    {
                        var bGColorIndex = mdqReader.GetBackgroundColorIndex();
                        _animation.BGColor = palette.GetColor(bGColorIndex);
                    }
                }

                for (uint i = 0; i < decoder.GetFrameCount(); i++)
                {
                    using (WicBitmapFrameDecode frameDecode = decoder.GetFrame(i))
                    {
                        using (WICMetadataQueryReader frameMetadataQueryReader =
                            frameDecode.GetMedataDataQueryReader())
                        {
                            // Every frame is converted once up front and handed to its
                            // D2DAnimationFrame together with that frame's metadata. A converter
                            // whose Initialize throws belongs to no frame, so it is disposed here.
                            WicFormatConverter convertedFrame = WIC_Util.WicImagingFactory.CreateFormatConverter();
                            try
                            {
                                convertedFrame.Initialize(frameDecode);
                            }
                            catch
                            {
                                convertedFrame.Dispose();
                                throw;
                            }
                            D2DAnimationFrame animationFrame = new D2DAnimationFrame();
                            animationFrame.Initialize(frameMetadataQueryReader, convertedFrame);
                            _animation.AddFrame(animationFrame);
                        }
                    }
                }

                // From here on, playback is driven by the timer, and frames are composed during
                // paints.
                AnimationStart();
            }
        }

        /// <summary>
        /// A running timer is kept, so a repeated start never adds a second one. The 1 ms first
        /// interval shows frame 0 almost at once; composing that frame then sets the interval to
        /// its delay.
        /// </summary>
        private void AnimationStart()
        {
            if (_animationTimer != null)
                return;

            _animationTimer = new DispatcherTimer(DispatcherPriority.Render);
            _animationTimer.Tick += OnAnimationTimerTick;
            _animationTimer.Interval = TimeSpan.FromMilliseconds(1);
            _animationTimer.Start();
        }

        /// <summary>
        /// Detaches the handler before stopping, so no later tick invalidates; the next
        /// AnimationStart builds a fresh timer.
        /// </summary>
        private void AnimationStop()
        {
            if (_animationTimer != null)
            {
                _animationTimer.Tick -= OnAnimationTimerTick;
                _animationTimer.Stop();
                _animationTimer = null;
            }
        }

        private void OnAnimationTimerTick(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The first call after loading marks the animation as playing and selects frame 0 without
        /// incrementing; later calls step the index. A null frame after the step stops the timer,
        /// which ends playback. Delay is read as milliseconds, so a delay of 100 gives a 100 ms
        /// interval, and the interval is written only when it changes.
        /// </summary>
        private void UpdateAnimationFrame()
        {
            if (!_animation.Animated)
            {
                _animation.Animated = true;
                _animation.CurrentFrameIndex = 0;
            }
            else
            {
                _animation.IncrementFrameIndex();
            }

            var frame = _animation.CurrentRawFrame;
            if (frame == null)
            {
                AnimationStop();
                return;
            }

            if (_animationTimer != null)
            {
                TimeSpan newInterval = TimeSpan.FromMilliseconds(frame.Delay);
                if (_animationTimer.Interval.Ticks != newInterval.Ticks)
                {
                    _animationTimer.Interval = newInterval;
                }
            }
        }

        /// <summary>
        /// Same flow as LoadImageFromComStream, except that an empty path or missing file clears
        /// the control without recording an error, and no stream is kept, so clipboard copies of
        /// still images carry none.
        /// </summary>
        public void LoadImageFromFile(string filePath)
        {
            Cleanup();

            if (string.IsNullOrEmpty(filePath))
                return;

            if (!File.Exists(filePath))
                return;

            try
            {
                using (WicBitmapDecoder wicBitmapDecoder = WIC_Util.WicImagingFactory.CreateDecoderFromFilename(filePath))
                {
                    LoadImageMetadataByDecoder(wicBitmapDecoder);
                }
            }
            catch (ComException comException)
            {
                ErrorInfo = new D2DWinFormImageControlErrorInfo(comException);
            }
        }

        /// <summary>
        /// Still images copy their converted source along with the stream they came from;
        /// animations copy the frame composed so far in _wicBitmap, with no stream. The angle is in
        /// radians and runs counter to RotationAngle: 90 gives π × 270 / 180 ≈ 4.712. A COM failure
        /// is recorded and reported as false.
        /// </summary>
        public bool ImageSourceCopyToClipboard()
        {
            try
            {
                WicBitmapSource src;

                if (_animation == null)
                {
                    src = _originalWicBitmapSource;
                }
                else
                {
                    src = _wicBitmap;
                }

                // With nothing loaded, or no frame composed yet, nothing is copied.
                if (src == null)
                    return false;

                double angle = Math.PI * (360.0 - RotationAngle) / 180.0;
                src.CopyToClipboard(angle, _animation == null ? _comStream : null);
            }
            catch (ComException comException)
            {
                ErrorInfo = new D2DWinFormImageControlErrorInfo(comException);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lays out against the whole client area.
        /// </summary>
        private void CalcRenderingRect(D2D_SizeF imageSize)
        {
            var controlRect = ClientRectangle;
            D2D_Rect rt = new D2D_Rect
            {
                left = controlRect.X,
                top = controlRect.Y,
                right = controlRect.Right,
                bottom = controlRect.Bottom
            };
            CalcRenderingRect(rt, imageSize);
        }

        /// <summary>
        /// Converts the integer rectangle to floats for the layout below.
        /// </summary>
        private D2D_RectF CalcRenderingRect(D2D_Rect rt, D2D_SizeF imageSize)
        {
            D2D_RectF rt_f = new D2D_RectF
            {
                left = rt.left,
                top = rt.top,
                right = rt.right,
                bottom = rt.bottom,
            };

            return CalcRenderingRect(rt_f, imageSize);
        }

        /// <summary>
        /// Core layout. It returns the destination rectangle, also kept in _destRect_LastRender,
        /// and updates ActualScale, both offsets and the zoom flags. _customScale 0 is fit mode;
        /// any other value is a requested zoom, clamped to what the image and the 8192 cap allow,
        /// then written back. For 90 or 270 degrees the layout uses the turned size, and the
        /// rectangle is turned back at the end so the rotation in Draw_D2D lands it in place.
        /// </summary>
        private D2D_RectF CalcRenderingRect(D2D_RectF targetRect, D2D_SizeF imageSize)
        {
            // Example: a 400 × 300 image at DpiScaleFactor 1.5 is laid out as 600 × 450.
            imageSize.height = imageSize.height * DpiScaleFactor;
            imageSize.width = imageSize.width * DpiScaleFactor;
            // 이미지가 회전됬을 경우 height, width 변경
            if (RotationAngle == 90 || RotationAngle == 270)
            {
                float tempWidth = imageSize.width;
                imageSize.width = imageSize.height;
                imageSize.height = tempWidth;
            }

            D2D_RectF rect =
                new D2D_RectF();

            if (_customScale == 0) // 초기화면에 화면 중앙에 배치된후 customScale이 강제로 0으로 만들어진 경우
            {
                // Example: in fit mode a 1000 × 800 image in a 500 × 400 control takes the uniform
                // branch; if the fit comes back 500 wide, ActualScale is 500 / 1000 = 0.5. Fit
                // mode never allows zooming out further.
                if (imageSize.width <= targetRect.Width() && imageSize.height <= targetRect.Height())
                {
                    // 원래 이미지 사이즈가 컨트롤 화면보다 작으면 가운데 정렬
                    rect = WIC_Util.FitToTargetRect_Center(imageSize, targetRect);
                    ActualScale = 1;
                }
                else
                {
                    // 원래 이미지 사이즈가 컨트롤 화면보다 크면 uniform 가운데 정렬
                    rect = WIC_Util.FitToTargetRect_Uniform_Center(imageSize, targetRect);
                    ActualScale = (double)rect.Width() / imageSize.width;
                }

                IsZoomInEnabled = true;
                IsZoomOutEnabled = false;
            }
            else
            {
                // customScale에 의한 비트맵 확대 한계 설정
                // customScale과 별개로 비트맵 확대는 8192(DPI 배율 적용)를 넘지 않음

                double width = imageSize.width * _customScale;
                double height = imageSize.height * _customScale;
                // The cap grows with DPI: at 1.5 it is 12288.
                var maxBitmapPixelSize = 8192f * DpiScaleFactor;
                var fittedToTarget = false;

                // 원본이미지가 컨트롤 화면 내부일때
                var imageInsideTarget = imageSize.width <= targetRect.Width() && imageSize.height <= targetRect.Height();
                // 확대(customscale에 의한)에 의해 화면보다 커져도 원본이미지 사이즈보다 작으면 원본사이즈
                if (imageInsideTarget && (width <= imageSize.width || height <= imageSize.height))
                {
                    // Example: a 300 × 200 image in a 500 × 400 control at scale 0.9 asks for 270
                    // wide, not above 300, so it snaps back to 300 × 200 at scale 1. Images that
                    // fit the control are never shown below 1:1.
                    width = imageSize.width;
                    height = imageSize.height;
                    ActualScale = 1;
                    IsZoomInEnabled = true;
                    IsZoomOutEnabled = false;
                }
                // 원본이미지가 컨트롤 화면 외부일때
                // 확대(customscale에 의해)되어도 컨트롤 화면 내부일때
                else if (!imageInsideTarget && width <= targetRect.Width() && height <= targetRect.Height())
                {
                    // A large image zoomed out until it fits snaps to the uniform fit.
                    // fittedToTarget keeps this fitted rect from being replaced below.
                    rect = WIC_Util.FitToTargetRect_Uniform_Center(imageSize, targetRect);
                    // The scale is read back from the fitted width, as in fit mode.
                    ActualScale = (double)rect.Width() / imageSize.width;

                    fittedToTarget = true;
                    IsZoomInEnabled = true;
                    IsZoomOutEnabled = false;
                }
                // 확대(customscale에 의해)되어 컨트롤 화면 내부를 넘는경우
                else if (width >= maxBitmapPixelSize || height >= maxBitmapPixelSize)
                {
                    // 확대비율이 큰쪽으로 조정
                    // width가 넘거나, height가 넘거나
                    if (width > height)
                    {
                        // Example: a 4000 × 3000 image at scale 2.5 asks for 10000 × 7500; width
                        // is larger, so it becomes 8192, the scale 8192 / 4000 = 2.048 and the
                        // height 3000 × 2.048 = 6144.
                        width = maxBitmapPixelSize;
                        ActualScale = width / imageSize.width;
                        height = imageSize.height * ActualScale;
                    }
                    else
                    {
                        height = maxBitmapPixelSize;
                        ActualScale = height / imageSize.height;
                        width = imageSize.width * ActualScale;
                    }

                    IsZoomInEnabled = false;
                    IsZoomOutEnabled = true;
                }
                else
                {
                    // Every other zoom is taken as requested, with both directions enabled.
                    ActualScale = _customScale;
                    IsZoomInEnabled = true;
                    IsZoomOutEnabled = true;
                }


                if (!fittedToTarget)
                {
                    // The zoomed rectangle is centered on the control; panning is applied below.
                    rect = WIC_Util.FitToTargetRect_Center(width, height, targetRect);
                }
            }

            // Offsets are clamped so an image wider than the control never shows a gap at either
            // edge. Example: a 1000-wide rectangle centered in a 500-wide control spans -250 to
            // 750; an offset of -300 would leave its right edge at 450, so it is clamped to 500 -
            // 750 = -250, and the allowed range is -250 to 250.
            if (rect.Width() <= targetRect.Width())
            {
                // An image that fits horizontally is always centered.
                ActualOffset_X = 0;
            }
            else
            {
                if (_customOffset_X < 0) // 왼쪽으로 이동하는 offset
                {
                    //이미지의 right offset 이 targetRect.right offset을 지나쳤을때
                    if (rect.right + _customOffset_X < targetRect.right)
                    {
                        ActualOffset_X = targetRect.right - rect.right;
                    }
                    else // offset "왼쪽" 이동
                    {
                        ActualOffset_X = _customOffset_X;
                    }
                }
                else if (_customOffset_X > 0) // 오른쪽으로 이동하는 offset
                {
                    //이미지의 left offset 이 targetRect.left offset을 지나쳤을때
                    if (rect.left + _customOffset_X > targetRect.left)
                    {
                        ActualOffset_X = targetRect.left - rect.left;
                    }
                    else // offset "오른쪽" 이동
                    {
                        ActualOffset_X = _customOffset_X;
                    }
                }
                else
                {
                    ActualOffset_X = 0;
                }

                rect.left += (float)ActualOffset_X;
                rect.right += (float)ActualOffset_X;
            }

            // Vertical clamping follows the same rules with top and bottom.
            if (rect.Height() <= targetRect.Height())
            {
                ActualOffset_Y = 0;
            }
            else
            {
                if (_customOffset_Y < 0) // 위쪽으로 이동하는 offset
                {
                    //이미지의 bottom offset 이 targetRect.bottom offset을 지나쳤을때
                    if (rect.bottom + _customOffset_Y < targetRect.bottom)
                    {
                        ActualOffset_Y = targetRect.bottom - rect.bottom;
                    }
                    else // offset "위쪽" 이동
                    {
                        ActualOffset_Y = _customOffset_Y;
                    }
                }
                else if (_customOffset_Y > 0) // 아래쪽으로 이동하는 offset
                {
                    //이미지의 top offset 이 targetRect.top offset을 지나쳤을때
                    if (rect.top + _customOffset_Y > targetRect.top)
                    {
                        ActualOffset_Y = targetRect.top - rect.top;
                    }
                    else // offset "아래" 이동
                    {
                        ActualOffset_Y = _customOffset_Y;
                    }
                }
                else
                {
                    ActualOffset_Y = 0;
                }

                rect.top += (float)ActualOffset_Y;
                rect.bottom += (float)ActualOffset_Y;
            }

            // Outside fit mode the clamped scale becomes the request, so the next zoom step starts
            // from what is shown.
            if (_customScale != 0)
            {
                _customScale = ActualScale;
            }

            if (RotationAngle == 90 || RotationAngle == 270) // 이미지가 회전된 경우 이미지 렌더링 사이즈를 "중앙" 기준 좌표로 이동
            {
                // The rectangle was laid out with turned dimensions and is swapped back around its
                // center. Example: a rectangle 0..400 wide and 0..600 high, centered at (200,
                // 300), becomes left -100, right 500, top 100, bottom 500; turning that 600 × 400
                // rectangle by 90 degrees about the center covers the original area.
                float width = rect.Width();
                float height = rect.Height();

                float left = (rect.left + rect.right) / 2 - height / 2;
                float top = (rect.top + rect.bottom) / 2 - width / 2;

                // right, bottom 좌표는 Height(), Width() 호출시 사용하기 때문에 그대로 이동
                rect.left = left;
                rect.right = left + height;
                rect.top = top;
                rect.bottom = top + width;
            }

            // Writing the clamped offsets back means a later drag starts from the clamped
            // position, not from an out-of-range request.
            _customOffset_X = ActualOffset_X;
            _customOffset_Y = ActualOffset_Y;

            // Either branch returns the same rectangle; the cached field is what Draw_D2D draws
            // with.
            if (_destRect_LastRender.Equals(rect))
            {
                return _destRect_LastRender;
            }

            _destRect_LastRender = rect;
            return _destRect_LastRender;
        }

        /// <summary>
        /// Set by repaints requested for layout or button changes, and consumed by
        /// ComposeNextFrameToBitmapRenderTarget so that such a repaint does not advance the
        /// animation; timer repaints find it false and compose the next frame.
        /// </summary>
        private bool _bNeedRedraw;
        private D2D_RectF _destRect_LastRender;

        #region Window event

        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_DESTROY = 0x0002;

        /// <summary>
        /// The base handler runs first; WM_DESTROY then releases the Direct2D resources, which the
        /// Dispose override does not release.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            switch (m.Msg)
            {
                case WM_DESTROY:
                    OnDestroy();
                    break;
            }
        }

        /// <summary>
        /// Resets the hand cursor that hovering a button may have set, then releases the image and
        /// device resources, the watermark and the view model hookups. Overridable to add more
        /// teardown.
        /// </summary>
        protected virtual void OnDestroy()
        {
            System.Windows.Input.Mouse.OverrideCursor = null;

            Cleanup();

            _waterMarkSource?.Dispose();
            _waterMarkSource = null;

            BaseImageViewerVMCleanup();
        }
        #endregion

        /// <summary>
        /// Releases everything tied to the current image and device and resets the view to fit
        /// mode, unrotated, at zero offset; both load methods call it first. Setting RotationAngle
        /// and CustomScale here may queue a repaint, which is handled later and shows whatever is
        /// loaded by then.
        /// </summary>
        public void Cleanup()
        {
            if (_d2D_Bitmap != null)
            {
                _d2D_Bitmap.Dispose();
                _d2D_Bitmap = null;
            }

            if (_d2D1_DCRenderTarget != null)
            {
                _d2D1_DCRenderTarget.Dispose();
                _d2D1_DCRenderTarget = null;
            }

            if (_deviceContext != null)
            {
                _deviceContext.Dispose();
                _deviceContext = null;
            }

            if (PrevButton != null)
            {
                PrevButton?.Cleanup();
            }

            if (NextButton != null)
            {
                NextButton?.Cleanup();
            }

            // These refer to the buttons' own bitmaps, so they are only dropped here.
            if (_prevBitmap != null)
            {
                _prevBitmap = null;
            }

            if (_nextBitmap != null)
            {
                _nextBitmap = null;
            }

            if (_originalWicBitmapSource != null)
            {
                _originalWicBitmapSource.Dispose();
                _originalWicBitmapSource = null;
            }

            if (_d2D1_BitmapRenderTarget != null)
            {
                _d2D1_BitmapRenderTarget.Dispose();
                _d2D1_BitmapRenderTarget = null;
            }

            if (_savedBitmap != null)
            {
                _savedBitmap.Dispose();
                _savedBitmap = null;
            }

            if (_d2D1_WicRenderTarget != null)
            {
                _d2D1_WicRenderTarget.Dispose();
                _d2D1_WicRenderTarget = null;
            }

            if (_wicBitmap != null)
            {
                _wicBitmap.Dispose();
                _wicBitmap = null;
            }

            if (_savedWicBitmap != null)
            {
                _savedWicBitmap.Dispose();
                _savedWicBitmap = null;
            }

            // Resetting CustomScale to 0 puts the next image in fit mode.
            _comStream = null;
            ErrorInfo = null;
            RotationAngle = 0;
            CustomScale = 0;
            ActualScale = 0;
            ActualOffset_X = 0;
            ActualOffset_Y = 0;

            // The timer is stopped before the animation is disposed, and AnimationStart can then
            // create a fresh one.
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer = null;
            }

            if (_animation != null)
            {
                _animation.Dispose();
                _animation = null;
            }
        }

        /// <summary>
        /// Left empty so WinForms does not erase the background before painting; Draw clears and
        /// redraws the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Direct2D draws straight onto the control's device context. The handle is released in
        /// finally because the Graphics cannot be used while it is held.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rt = ClientRectangle;
            IntPtr hdc = e.Graphics.GetHdc();
            try
            {
                Draw(hdc, rt);
            }
            finally
            {
                e.Graphics.ReleaseHdc(hdc);
            }
        }
        /// <summary>
        /// One paint: rebuild device resources if needed, compose the next animation frame, bind
        /// the DC target, get the image bitmap, then draw the image, dim overlay, watermark and
        /// buttons between BeginDraw and EndDraw. A failed bind skips the paint, and a failed
        /// EndDraw drops the device context so the next paint rebuilds everything.
        /// </summary>
        private void Draw(IntPtr hdc, Rectangle rt)
        {
            if (_originalWicBitmapSource == null && _animation == null)
                return;

            D2D_Rect rect = new D2D_Rect { left = rt.X, top = rt.Y, right = rt.Right, bottom = rt.Bottom };

            // LED 화면, 다중 모니터 화면 등으로 이동시 D2D render target 생성 불가 (HRESULT = 0x88990001 - Target surface does not exist)
            if (_deviceContext == null)
            {
                // A null device context also means the last EndDraw failed. Every target and
                // device-dependent bitmap is rebuilt from scratch; the buttons make theirs again in
                // InitByDC, and the ones shown are picked again when the mouse moves.
                _d2D_Bitmap?.Dispose();
                _d2D_Bitmap = null;
                PrevButton.Cleanup();
                NextButton.Cleanup();
                _prevBitmap = null;
                _nextBitmap = null;
                _d2D1_DCRenderTarget?.Dispose();
                _d2D1_DCRenderTarget = WIC_Util.D2DFactory.CreateDCRenderTarget();

                _deviceContext = _d2D1_DCRenderTarget.GetD2D1_DeviceContext();

                // Animations also need two composition targets sized to the animation canvas: a
                // compatible bitmap target for display and a WIC bitmap target for clipboard
                // copies.
                if (_animation != null)
                {
                    _savedBitmap?.Dispose();
                    _savedBitmap = null;
                    _d2D1_BitmapRenderTarget?.Dispose();
                    _d2D1_BitmapRenderTarget =
                        WIC_Util.D2DFactory.CreateCompatibleRenderTarget(_deviceContext, _animation.AnimationSize);

                    // The canvas size is truncated to whole pixels for the WIC bitmap.
                    uint width = (uint)_animation.AnimationSize.width;
                    uint height = (uint)_animation.AnimationSize.height;
                    _wicBitmap?.Dispose();
                    _wicBitmap =
                        WIC_Util.WicImagingFactory.CreateBitmap(width, height);
                    _d2D1_WicRenderTarget?.Dispose();
                    _d2D1_WicRenderTarget =
                        WIC_Util.D2DFactory.CreateWicBitmapRenderTarget(_wicBitmap);
                }
            }

            // Composition runs before the DC target is bound, because it uses only the composition
            // targets.
            if (_d2D1_BitmapRenderTarget != null && _d2D1_WicRenderTarget != null)
            {
                ComposeNextFrameToBitmapRenderTarget();
            }

            try
            {
                // Binding attaches the DC target to this paint's device context and rectangle;
                // when it fails, nothing is drawn this time.
                _d2D1_DCRenderTarget.BindDC(hdc, rect);
            }
            catch (ComException)
            {
                return;
            }

            if (_deviceContext == null)
                return;

            // An animation gets a new bitmap of its composed frame on every paint; a still image's
            // bitmap is created once and reused until Cleanup or a device rebuild.
            if (_animation != null)
            {
                _d2D_Bitmap?.Dispose();
                _d2D_Bitmap = _d2D1_BitmapRenderTarget.GetBitmap();
            }
            else if (_d2D_Bitmap == null)
            {
                try
                {
                    _d2D_Bitmap = _deviceContext.CreateBitmapFromWicBitmap(_originalWicBitmapSource);
                }
                catch (ComException comEx)
                {
                    ErrorInfo = new D2DWinFormImageControlErrorInfo(comEx);
                    ImageRenderFailed?.Invoke(new D2DRenderingFailedEventArgs(ErrorInfo));
                    return;
                }
            }

            // Drawing begins only once the bitmap exists, so a bitmap that fails leaves no draw
            // open.
            _deviceContext.BeginDraw();

            // Initialization waits until a draw is open on the current device context.
            if (!PrevButton.Initialzed)
                PrevButton.InitByDC(_deviceContext);

            if (!NextButton.Initialzed)
                NextButton.InitByDC(_deviceContext);

            // Clearing covers the whole target, so nothing from the previous layout remains.
            _deviceContext.Clear();

            Draw_D2D(rect);

            D2D_RectF destRt = new D2D_RectF()
            {
                left = rect.left,
                top = rect.top,
                right = rect.right,
                bottom = rect.bottom
            };

            try
            {
                // The overlay and watermark cover the whole client rectangle, not only the image.
                if (_bDimmed)
                {
                    _deviceContext.FillRect(destRt, 0.5f, 0, 0, 0);
                }

                if (_useWaterMark)
                {
                    _deviceContext.FillWaterMark(destRt, _waterMarkSource, _waterMarkAngle, _waterMarkOpacity);
                }

            }
            catch (ComException comEx)
            {
                // The failure is reported and the frame is finished, so the draw is still ended
                // below.
                ErrorInfo = new D2DWinFormImageControlErrorInfo(comEx);
                ImageRenderFailed?.Invoke(new D2DRenderingFailedEventArgs(ErrorInfo));
            }

            // Buttons are drawn last, on top, vertically centered and 12 units, scaled by DPI,
            // from the side edge. Example: at DpiScaleFactor 1.5 in a 600-high control, the 40 ×
            // 40 button becomes 60 × 60 at left 18 and top (600 - 60) / 2 = 270. Position is
            // truncated to whole pixels and saved for hit tests.
            if (PrevBitmap != null)
            {
                var pSize = PrevButton.Size;
                pSize.width *= DpiScaleFactor;
                pSize.height *= DpiScaleFactor;

                D2D_RectF prevRect = new D2D_RectF();
                prevRect.left = rt.Left + (12 * DpiScaleFactor);
                prevRect.top = (rt.Bottom - rt.Top - pSize.height) / 2;
                prevRect.right = prevRect.left + pSize.width;
                prevRect.bottom = prevRect.top + pSize.height;

                PrevButton.Position = new Rectangle(new Point((int)prevRect.left, (int)prevRect.top), new Size((int)(prevRect.right - prevRect.left), (int)(prevRect.bottom - prevRect.top)));
                _deviceContext.DrawBitmap(PrevBitmap, prevRect);
            }

            if (NextBitmap != null)
            {
                var nSize = NextButton.Size;
                nSize.width *= DpiScaleFactor;
                nSize.height *= DpiScaleFactor;

                D2D_RectF nextRect = new D2D_RectF();
                // Mirrors the previous button against the right edge.
                nextRect.right = rt.Right - (12 * DpiScaleFactor);
                nextRect.top = (rt.Bottom - rt.Top - nSize.height) / 2;
                nextRect.left = nextRect.right - nSize.width;
                nextRect.bottom = nextRect.top + nSize.height;
                NextButton.Position = new Rectangle(new Point((int)nextRect.left, (int)nextRect.top), new Size((int)(nextRect.right - nextRect.left), (int)(nextRect.bottom - nextRect.top)));
                _deviceContext.DrawBitmap(NextBitmap, nextRect);
            }

            try
            {
                // After a failure here, nulling the context makes the next paint recreate every
                // target and device bitmap.
                _deviceContext.EndDraw();
            }
            catch (ComException)
            {
                _deviceContext?.Dispose();
                _deviceContext = null;
            }
        }

        /// <summary>
        /// Lays out the image, then draws it rotated about the center of the laid-out rectangle.
        /// The transform is reset afterwards so the overlays and buttons are drawn unrotated.
        /// </summary>
        private void Draw_D2D(D2D_Rect rt)
        {
            CalcRenderingRect(rt, _d2D_Bitmap.Size);
            if (RotationAngle != 0)
            {
                var centerX = (_destRect_LastRender.left + _destRect_LastRender.right) / 2;
                var centerY = (_destRect_LastRender.top + _destRect_LastRender.bottom) / 2;

                _deviceContext.SetTransform_Rotation((float)RotationAngle, centerX, centerY);
            }
            else
            {
                _deviceContext.SetTransform_Identity();
            }

            _deviceContext.DrawBitmap(_d2D_Bitmap, _destRect_LastRender);
            if (RotationAngle != 0)
            {
                _deviceContext.SetTransform_Identity();
            }
        }

        /// <summary>
        /// Advances the composed animation by one frame: apply the current frame's disposal, then
        /// draw the next frame. When disposal reports failure, the next frame is not drawn on this
        /// pass.
        /// </summary>
        private void ComposeNextFrameToBitmapRenderTarget()
        {
            // SetCustomOffset 등에 의해 강제로 redraw한 경우에는 ComposeNextFrame 하지 않음.
            if (_bNeedRedraw)
            {
                _bNeedRedraw = false;
                return;
            }

            if (_animation == null)
                return;
            if (_animation.CurrentRawFrame == null)
                return;

            if (DisposeCurrentFrame()) // disposal(frame)
            {
                OverlayNextFrame(); // render(nextframe) (if currentframe index == 0, clear before draw)
            }

            // "Delay" 속성이 0일 경우 여러개의 프레임을 한번에 렌더링함.
            while (_animation?.CurrentRawFrame?.Delay == 0 && _animation?.CurrentFrameIndex != 0)
            {
                // The loop also stops when the index is back at 0 or when no current frame
                // remains.
                if (DisposeCurrentFrame()) // disposal(frame)
                {
                    OverlayNextFrame(); // render(nextframe) (if currentframe index == 0, clear before draw)
                }
            }
        }

        /// <summary>
        /// Snapshots the display composition before a frame whose disposal restores the previous
        /// image is drawn.
        /// </summary>
        private void SaveComposedFrame()
        {
            SaveComposedFrame(_d2D1_BitmapRenderTarget, ref _savedBitmap, () => _d2D1_BitmapRenderTarget.GetBitmap());
        }

        /// <summary>
        /// The first call creates the target bitmap from the source bitmap through the render
        /// target; every call copies the source's pixels into it. The fetched bitmap is disposed
        /// afterwards.
        /// </summary>
        private void SaveComposedFrame(D2D_RenderTarget renderTarget, ref D2D_Bitmap targetBitmap, Func<D2D_Bitmap> getBitmap)
        {
            using (var bitmap = getBitmap())
            {
                if (bitmap != null)
                {
                    if (targetBitmap == null)
                    {
                        targetBitmap = renderTarget.CreateBitmap(bitmap);
                    }

                    if (targetBitmap != null)
                    {
                        targetBitmap.CopyFromBitmap(bitmap);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the snapshot back over the display composition. Returns false with no snapshot or
        /// no bitmap, and the next frame is then skipped on this pass.
        /// </summary>
        private bool RestoreSavedFrame()
        {
            if (_savedBitmap != null)
            {
                using (D2D_Bitmap composedFrame = _d2D1_BitmapRenderTarget.GetBitmap())
                {
                    if (composedFrame == null)
                    {
                        return false;
                    }
                    composedFrame.CopyFromBitmap(_savedBitmap);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Before the first frame there is nothing to dispose, so it reports success. Otherwise the
        /// current frame's disposal method decides: none or undefined keeps the composition,
        /// background clears the frame's area, previous restores the snapshot. Unknown or missing
        /// modes are treated like none.
        /// </summary>
        private bool DisposeCurrentFrame()
        {
            bool result = false;

            if (_animation == null)
                return result;
            if (_animation.CurrentRawFrame == null)
                return result;

            // 한번만 렌더링하는 경우에는 수행할 필요가 없음.
            if (!_animation.Animated)
            {
                return true;
            }

            DISPOSAL_METHODS? disposalMode = _animation?.CurrentRawFrame?.DisposalMode;

            if (disposalMode != null)
            {
                switch (disposalMode)
                {
                    case DISPOSAL_METHODS.DM_UNDEFINED:
                    case DISPOSAL_METHODS.DM_NONE:

                        // 그대로 다음 프레임 그려냄

                        result = true;
                        break;
                    case DISPOSAL_METHODS.DM_BACKGROUND:

                        // 다음 프레임의 그림이 투명하므로 background color로 채움

                        result = ClearCurrentFrameArea();
                        break;
                    case DISPOSAL_METHODS.DM_PREVIOUS:

                        // 이전에 그렸던 Frame으로 다시 그림

                        result = RestoreSavedFrame();
                        break;
                    default:
                        result = true;
                        break;
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Clears only the current frame's rectangle, in both composition targets, so the display
        /// and clipboard compositions stay alike.
        /// </summary>
        private bool ClearCurrentFrameArea()
        {
            if (_d2D1_BitmapRenderTarget == null)
                return false;
            if (_d2D1_WicRenderTarget == null)
                return false;
            if (_animation == null)
                return false;
            if (_animation.CurrentRawFrame == null)
                return false;

            ClearCurrentFrameArea(_d2D1_BitmapRenderTarget);
            ClearCurrentFrameArea(_d2D1_WicRenderTarget);
            return true;
        }

        /// <summary>
        /// The axis-aligned clip limits Clear to the frame's position; the clip is popped before
        /// EndDraw, as Direct2D requires.
        /// </summary>
        private bool ClearCurrentFrameArea(D2D_RenderTarget renderTarget)
        {
            if (renderTarget == null)
            {
                return false;
            }

            if (_animation == null) 
                return false;

            var position = _animation.CurrentRawFrame?.Position;
            if (position == null)
                return false;

            renderTarget.BeginDraw();
            renderTarget.PushAxisAlignedClip(position.Value);
            renderTarget.Clear();
            renderTarget.PopAxisAlignedClip();
            renderTarget.EndDraw();
            return true;
        }

        /// <summary>
        /// Steps to the next frame first. If that frame restores the previous image on disposal,
        /// the composition is snapshotted before the frame is drawn; then the frame is drawn into
        /// both targets.
        /// </summary>
        private void OverlayNextFrame()
        {
            if (_animation == null)
                return;
            if (_animation.CurrentRawFrame == null)
                return;

            UpdateAnimationFrame();

            if (_animation?.CurrentRawFrame?.DisposalMode == DISPOSAL_METHODS.DM_PREVIOUS)
            {
                SaveComposedFrame();
            }

            OverlayBitmapNextFrame();
            OverlayWicNextFrame();
        }

        /// <summary>
        /// Frame 0 clears the composition, so each loop starts from an empty canvas. The frame's
        /// WIC source becomes a device bitmap for this draw only, placed at the frame's own
        /// position in the canvas.
        /// </summary>
        private void OverlayBitmapNextFrame()
        {
            if (_d2D1_BitmapRenderTarget == null)
                return;
            if (_animation == null)
                return;
            if (_animation.CurrentRawFrame == null)
                return;

            _d2D1_BitmapRenderTarget.BeginDraw();
            if (_animation.CurrentFrameIndex == 0)
            {
                _d2D1_BitmapRenderTarget.Clear();
            }

            using (D2D_Bitmap frameBitmap =
                _deviceContext?.CreateBitmapFromWicBitmap(_animation?.CurrentRawFrame?.BitmapSource))
            {
                _d2D1_BitmapRenderTarget.DrawBitmap(frameBitmap, _animation.CurrentRawFrame?.Position);
            }

            _d2D1_BitmapRenderTarget.EndDraw();
        }

        /// <summary>
        /// Same drawing into the WIC target, with the bitmap created by that target.
        /// </summary>
        private void OverlayWicNextFrame()
        {
            if (_d2D1_WicRenderTarget == null)
                return;
            if (_animation == null)
                return;
            if (_animation.CurrentRawFrame == null)
                return;

            _d2D1_WicRenderTarget.BeginDraw();
            if (_animation.CurrentFrameIndex == 0)
            {
                _d2D1_WicRenderTarget.Clear();
            }

            D2D_Bitmap frameBitmap = _d2D1_WicRenderTarget.CreateBitmapFromWicBitmap(_animation?.CurrentRawFrame?.BitmapSource);
            _d2D1_WicRenderTarget.DrawBitmap(frameBitmap, _animation.CurrentRawFrame?.Position);
            _d2D1_WicRenderTarget.EndDraw();

            frameBitmap?.Dispose();
        }

        /// <summary>
        /// Wheel zoom is ignored while dimmed; each direction steps 10% through ZoomIn or ZoomOut,
        /// and a zero delta does nothing.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            if (e is System.Windows.Forms.HandledMouseEventArgs h)
            {
                // 확대시에 다른 이벤트 진행 방지 (상세보기 창 닫기)
                h.Handled = true;
            }
            base.OnMouseWheel(e);

            if (!Dimmed)
            {
                if (e.Delta > 0)
                {
                    ZoomIn();
                }
                else if (e.Delta < 0)
                {
                    ZoomOut();
                }
            }
        }

        private bool _bImageMoving;
        private Point _mousePoint_MovingStart;

        /// <summary>
        /// Dragging starts only with the left button and while the control holds mouse capture,
        /// which WinForms takes on mouse down; the start point is where movement is measured from.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!_bImageMoving)
                {
                    _bImageMoving = this.Capture;
                    _mousePoint_MovingStart = e.Location;
                }
            }
        }

        /// <summary>
        /// While dragging, each move pans by the change since the last recorded point. Positions
        /// are integers, so an axis that did not move adds 0 and keeps its start value. The new
        /// request builds on the clamped offset, so dragging past an edge stores no extra travel.
        /// Losing capture ends the drag. Hover handling follows.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_bImageMoving)
            {
                if (this.Capture)
                {
                    Point mousePoint_CurrentMove = e.Location;

                    double width_sub = mousePoint_CurrentMove.X - _mousePoint_MovingStart.X;
                    double height_sub = mousePoint_CurrentMove.Y - _mousePoint_MovingStart.Y;

                    if (Math.Abs(width_sub) < 1 && Math.Abs(height_sub) < 1)
                    {
                        return;
                    }

                    if (Math.Abs(width_sub) < 1)
                    {
                        width_sub = 0;
                    }
                    else
                    {
                        _mousePoint_MovingStart.X = mousePoint_CurrentMove.X;
                    }

                    if (Math.Abs(height_sub) < 1)
                    {
                        height_sub = 0;
                    }
                    else
                    {
                        _mousePoint_MovingStart.Y = mousePoint_CurrentMove.Y;
                    }

                    SetCustomOffset(ActualOffset_X + width_sub, ActualOffset_Y + height_sub);
                }
                else
                {
                    _bImageMoving = false;
                }
            }

            // Hovering over an enabled button shows its hover bitmap, opens its tooltip and sets
            // the hand cursor; over a disabled one, only the disabled bitmap shows. Away from both
            // buttons, the default bitmaps return and the tooltips close. The bitmap setters
            // repaint only on change.
            bool prevButtonHit = PrevButton.IsHit(e.X, e.Y);
            var nextButtonHit = NextButton.IsHit(e.X, e.Y);

            if (prevButtonHit)
            {
                if (PrevButton.ButtonCanExecute)
                {
                    if (PrevButton.Tooltip != null)
                    {
                        PrevButton.Tooltip.IsOpen = true;
                    }
                    PrevBitmap = PrevButton.D2DBitmap_Hover;
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
                }
                else
                {
                    PrevBitmap = PrevButton.D2DBitmap_Disabled;
                }
            }
            else if (nextButtonHit)
            {
                if (NextButton.ButtonCanExecute)
                {
                    if (NextButton.Tooltip != null)
                    {
                        NextButton.Tooltip.IsOpen = true;
                    }
                    NextBitmap = NextButton.D2DBitmap_Hover;
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Hand;
                }
                else
                {
                    NextBitmap = NextButton.D2DBitmap_Disabled;
                }
            }
            else
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
                PrevBitmap = PrevButton.ButtonCanExecute ? PrevButton.D2DBitmap_Default : PrevButton.D2DBitmap_Disabled;
                NextBitmap = NextButton.ButtonCanExecute ? NextButton.D2DBitmap_Default : NextButton.D2DBitmap_Disabled;

                if (PrevButton.Tooltip != null)
                {
                    PrevButton.Tooltip.IsOpen = false;
                }
                if (NextButton.Tooltip != null)
                {
                    NextButton.Tooltip.IsOpen = false;
                }
            }
        }


        /// <summary>
        /// A left release over an enabled button, when not dimmed, tells the view model to move.
        /// The host's MouseButtonUp is raised for every release, after base handling.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (_bImageMoving)
            {
                _bImageMoving = false;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (PrevButton.IsHit(e.X, e.Y) && !Dimmed)
                {
                    if (PrevButton.Tooltip != null)
                    {
                        PrevButton.Tooltip.IsOpen = false;
                    }
                    if (PrevButton.ButtonCanExecute)
                    {
                        _baseImageViewerVM.PrevButtonClicked();
                    }
                }

                if (NextButton.IsHit(e.X, e.Y) && !Dimmed)
                {
                    if (NextButton.Tooltip != null)
                    {
                        NextButton.Tooltip.IsOpen = false;
                    }
                    if (NextButton.ButtonCanExecute)
                    {
                        _baseImageViewerVM.NextButtonClicked();
                    }
                }
            }

            base.OnMouseUp(e);

            MouseButtonUp?.Invoke(e);
        }

        /// <summary>
        /// Shows the buttons in their default or disabled form; the flag keeps the resulting
        /// repaint from advancing the animation.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            _bNeedRedraw = true;
            PrevBitmap = PrevButton.ButtonCanExecute ? PrevButton.D2DBitmap_Default : PrevButton.D2DBitmap_Disabled;
            NextBitmap = NextButton.ButtonCanExecute ? NextButton.D2DBitmap_Default : NextButton.D2DBitmap_Disabled;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Hides both buttons while the pointer is outside the control.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _bNeedRedraw = true;
            PrevBitmap = null;
            NextBitmap = null;
            Invalidate();
            base.OnMouseLeave(e);
        }

        private IContainer components;

        /// <summary>
        /// Only releases designer components; the Direct2D and WIC resources are freed through
        /// OnDestroy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: font-based auto scaling and the control name.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "D2DWinFormImageControl";
            this.ResumeLayout(false);
        }
    }
}
