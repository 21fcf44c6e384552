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
    }
}
