using System;
using System.Windows.Forms;
using System.Windows.Threading;
using CyvaRa;

namespace ImageViewer
{
    /// <summary>
    /// The host's part: a form holding the control, the view model the control calls, and a pump
    /// for WPF's dispatcher, whose timer plays animations.
    /// </summary>
    public class ImageViewerForm : Form
    {
        public D2DWinFormImageControl ImageControl { get; } = new D2DWinFormImageControl { Dock = DockStyle.Fill };

        public ImageViewerVM ViewModel { get; }

        private readonly Timer _dispatcherPump = new Timer { Interval = 10 };

        public ImageViewerForm(string[] paths)
        {
            Text = "Image viewer";
            ClientSize = new System.Drawing.Size(800, 600);
            Controls.Add(ImageControl);

            ViewModel = new ImageViewerVM(paths, ImageControl.LoadImageFromFile);
            ImageControl.SetBaseImageViewerVM(ViewModel);
            ViewModel.Load();

            // Nothing pumps WPF's dispatcher inside a Windows Forms message loop under Mono: each
            // tick runs what is due on it, up to its background work.
            _dispatcherPump.Tick += (sender, e) => PumpDispatcher();
            _dispatcherPump.Start();
        }

        public static void PumpDispatcher()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dispatcherPump.Dispose();
            base.Dispose(disposing);
        }
    }
}
