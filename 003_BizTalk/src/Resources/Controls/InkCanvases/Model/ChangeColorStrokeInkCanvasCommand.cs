using System.Windows.Ink;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    /// <summary>
    /// Stroke command that changes a stroke's color.
    /// </summary>
    public class ChangeColorStrokeInkCanvasCommand : StrokeInkCanvasCommand
    {
        #region Field

        private Color _color;
        #endregion Field

        /// <summary>
        /// The same change back to the color the stroke has now; take it before this command runs.
        /// </summary>
        public override BaseInkCanvasCommand GetReverseCommand()
        {
            var reverse = (ChangeColorStrokeInkCanvasCommand)MemberwiseClone();
            reverse._color = Stroke?.DrawingAttributes.Color ?? _color;
            return reverse;
        }
    }
}
