using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    /// <summary>
    /// Moves a stroke; the stylus points hold its position for undo.
    /// </summary>
    public class MoveStrokeInkCanvasCommand : StrokeInkCanvasCommand
    {
        #region Field

        private StylusPointCollection _stylusPointCollection;
        #endregion Field
    }
}
