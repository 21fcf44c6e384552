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

        /// <summary>
        /// The move back to the points the stroke has now; take it before this command runs.
        /// </summary>
        public override BaseInkCanvasCommand GetReverseCommand()
        {
            var reverse = (MoveStrokeInkCanvasCommand)MemberwiseClone();
            reverse._stylusPointCollection = Stroke?.StylusPoints.Clone() ?? _stylusPointCollection;
            return reverse;
        }
    }
}
