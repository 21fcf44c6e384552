// Stand-in for WPF's PresentationFramework at run time under Mono, which has none: the ToolTip that
// D2DWinFormImageControl's buttons hold, the control and view types that BizTalk's
// conversation view models hold in their fields (the message list and its scroll viewer), and the
// popup placement and margin that its main
// page and member list hold, the Control and ContextMenuEventArgs of the user rows' menus, the
// IStyleConnector of the profile window, the combo item that the setting pages hold, the inline
// text that the message bubbles hold, the DataTemplate of the pick rows' select button, the Window
// that the PIN window's view model closes, and the Application that BizTalk's App derives from (the
// first one made is Current, as in WPF), and the FrameworkElement and HwndHost that CyvaRa's
// Direct2D host derives from (initialized when its initialization ends, as XAML ends it; no window
// is made). Copied beside the example and the tests; everything compiles against the real
// reference assemblies.
namespace System.Windows.Controls
{
    public class ToolTip
    {
        public bool IsOpen { get; set; }
    }
}

namespace System.Windows
{
    public class Window
    {
        public bool IsActive => false;

        /// <summary>
        /// No window is shown here, so none is closed.
        /// </summary>
        public void Close() { }
    }

    public class DataTemplate
    {
    }

    public class WindowCollection : System.Collections.Generic.List<Window>
    {
    }

    public class Application
    {
        public Application()
        {
            Current = Current ?? this;
        }

        public static Application Current { get; private set; }

        public WindowCollection Windows { get; } = new WindowCollection();
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public struct Thickness
    {
    }
}

namespace System.Windows.Controls
{
    public class UserControl
    {
    }

    public class ListBox
    {
    }

    public class ScrollViewer
    {
    }

    public class ComboBoxItem
    {
    }
}


namespace System.Windows.Data
{
    public class ListCollectionView
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public enum PlacementMode
    {
    }
}

namespace System.Windows.Controls
{
    public class Control
    {
    }

    public sealed class ContextMenuEventArgs
    {
    }
}

namespace System.Windows.Markup
{
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace System.Windows.Documents
{
    public class Inline
    {
    }
}

namespace System.Windows
{
    public class FrameworkElement : UIElement, ComponentModel.ISupportInitialize
    {
        public virtual void BeginInit()
        {
        }

        /// <summary>Ends the initialization, as XAML ends it when the element is made.</summary>
        public virtual void EndInit()
        {
            OnInitialized(EventArgs.Empty);
        }

        protected virtual void OnInitialized(EventArgs e)
        {
        }
    }
}

namespace System.Windows.Interop
{
    public abstract class HwndHost : FrameworkElement, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>No window is made here, so no message comes.</summary>
        protected virtual IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            return IntPtr.Zero;
        }
    }
}
