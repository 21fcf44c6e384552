// Stand-in for WPF's WindowsFormsIntegration at run time under Mono, which has none: the
// WindowsFormsHost that CyvaRa's Direct2D host derives from, which holds the Windows Forms control
// it hosts (no window is made). Copied beside the example and the tests; everything compiles
// against the real reference assemblies.
namespace System.Windows.Forms.Integration
{
    public class WindowsFormsHost : Interop.HwndHost
    {
        public Control Child { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Child?.Dispose();
            base.Dispose(disposing);
        }

        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }
    }
}
