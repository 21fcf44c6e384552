// Stand-in for WPF's PresentationCore at run time under Mono, which has none: the types that
// D2DWinFormImageControl and its button model touch (Rotation, Mouse.OverrideCursor, Cursors and
// Cursor, and the image types their fields and signatures name), UIElement, which BizTalk's
// conversation view models name in their fields, Visibility, which its login pages hold, and
// MouseButtonEventArgs and BitmapImage, which its user rows and emoticon resources name, and
// Stretch, which its image bubbles hold.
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
    public class UIElement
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
