// Stand-in for WPF's PresentationFramework at run time under Mono, which has none: the ToolTip that
// D2DWinFormImageControl's buttons hold, the control and view types that BizTalk's
// conversation view models hold in their fields, and the popup placement and margin that its main
// page and member list hold. Copied beside the example and the tests;
// everything compiles against the real reference assemblies.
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

    public class Control
    {
    }

    public class ContextMenuEventArgs
    {
    }

    public class ListBox
    {
    }
}

namespace System.Windows.Documents
{
    public class Inline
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
