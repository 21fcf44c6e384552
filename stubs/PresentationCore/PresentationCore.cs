// Stand-in for WPF's PresentationCore at run time under Mono, which has none: the types that
// D2DWinFormImageControl and its button model touch (Rotation, Mouse.OverrideCursor, Cursors and
// Cursor, and the image types their fields and signatures name), UIElement (a DependencyObject of
// Mono's WindowsBase), which BizTalk's conversation view models name in their fields and the
// Direct2D host derives from, Visibility, which its login pages hold, and
// MouseButtonEventArgs and BitmapImage, which its user rows and emoticon resources name,
// Stretch, which its image bubbles hold, and the drag-and-drop arguments that its conversation
// window's drop handler reads (the dropped data, by format, and the drop effect).
// Copied beside the example and the tests;
// everything compiles against the real reference assemblies.
namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }

    public sealed class DrawingImage : ImageSource
    {
    }

    public enum Stretch
    {
        None = 0,
        Fill = 1,
        Uniform = 2,
        UniformToFill = 3
    }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource
    {
    }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage(Uri uriSource)
        {
        }
    }

    public enum Rotation
    {
        Rotate0 = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3
    }
}

namespace System.Windows.Input
{
    public sealed class Cursor
    {
        private readonly string _name;

        internal Cursor(string name)
        {
            _name = name;
        }

        public override string ToString() => _name;
    }

    public static class Cursors
    {
        public static Cursor Hand { get; } = new Cursor("Hand");
    }

    public class KeyBinding
    {
    }

    public static class Mouse
    {
        /// <summary>The cursor shown over the whole application, or null for none.</summary>
        public static Cursor OverrideCursor { get; set; }
    }
}

namespace System.Windows
{
    public class UIElement : DependencyObject
    {
    }

    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}

namespace System.Windows.Input
{
    public class MouseButtonEventArgs
    {
    }
}

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    [Flags]
    public enum DragDropEffects
    {
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4
    }

    [Flags]
    public enum DragDropKeyStates
    {
        None = 0
    }

    public interface IDataObject
    {
        object GetData(string format);

        bool GetDataPresent(string format);
    }

    /// <summary>Data of one format.</summary>
    public sealed class DataObject : IDataObject
    {
        private readonly string _format;
        private readonly object _data;

        public DataObject(string format, object data)
        {
            _format = format;
            _data = data;
        }

        public object GetData(string format) => GetDataPresent(format) ? _data : null;

        public bool GetDataPresent(string format) => format == _format;
    }

    public static class DataFormats
    {
        public static readonly string FileDrop = "FileDrop";
    }

    /// <summary>Made by the drag-and-drop system only, as in WPF; the effect starts as the allowed effects.</summary>
    public sealed class DragEventArgs : RoutedEventArgs
    {
        internal DragEventArgs(IDataObject data, DragDropKeyStates dragDropKeyStates, DragDropEffects allowedEffects, DependencyObject target, Point point)
        {
            Data = data;
            Effects = allowedEffects;
        }

        public IDataObject Data { get; }

        public DragDropEffects Effects { get; set; }
    }
}
