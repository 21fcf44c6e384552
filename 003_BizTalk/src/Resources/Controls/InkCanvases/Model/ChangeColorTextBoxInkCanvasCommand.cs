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

        /// <summary>
        /// The same change back to the color the text box has now; take it before this command runs.
        /// </summary>
        public override BaseInkCanvasCommand GetReverseCommand()
        {
            var reverse = (ChangeColorTextBoxInkCanvasCommand)MemberwiseClone();
            reverse._color = (TextBox?.Foreground as SolidColorBrush)?.Color ?? _color;
            return reverse;
        }
    }
}
