/*
 * Base for element commands that act on a text box; subclasses read the text box through TextBox.
 */
using System.Windows.Controls;
using System.Windows.Ink;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public abstract class TextBoxInkCanvasCommand : UIElementInkCanvasCommand
    {
        #region Field

        private TextBox _textBox;
        #endregion Field

        protected TextBox TextBox => _textBox;
    }
}
