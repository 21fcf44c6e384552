/*
 * Base for canvas commands that act on a single UI element.
 */
using System.Windows;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public abstract class UIElementInkCanvasCommand : BaseInkCanvasCommand
    {
        #region Field

        private UIElement _element;
        #endregion Field
    }
}
