// Stand-in for WPF's PresentationFramework at run time under Mono, which has none: the ToolTip that
// D2DWinFormImageControl's buttons hold. Copied beside the example and the control's tests;
// everything compiles against the real reference assemblies.
namespace System.Windows.Controls
{
    public class ToolTip
    {
        public bool IsOpen { get; set; }
    }
}
