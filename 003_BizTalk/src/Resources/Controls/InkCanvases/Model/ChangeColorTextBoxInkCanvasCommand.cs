using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    /// <summary>
    /// Text box command that changes its color.
    /// </summary>
    public class ChangeColorTextBoxInkCanvasCommand : TextBoxInkCanvasCommand
    {
        #region Field

        private Color _color;
        #endregion Field
    }
}
