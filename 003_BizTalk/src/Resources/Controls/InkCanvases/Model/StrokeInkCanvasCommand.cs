/*
 * Base for commands that act on one ink stroke; subclasses read the stroke through Stroke.
 */
using System.Windows.Ink;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public abstract class StrokeInkCanvasCommand : BaseInkCanvasCommand
    {
        #region Field

        private Stroke _stroke;
        #endregion Field

        protected Stroke Stroke => _stroke;
    }
}
