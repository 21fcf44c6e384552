/*
 * A canvas command for a UI element whose bounds and transform changed, holding both the before
 * and after states.
 */
using System.Windows;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public class MoveUIElementInkCanvasCommand : UIElementInkCanvasCommand
    {
        #region Field

        private Rect _rectBeforeChange;
        private Rect _rectAfterChange;
        private Transform _transformBeforeChange;
        private Transform _transformAfterChange;
        #endregion Field

        /// <summary>
        /// The same change the other way: from the bounds and transform after it to those before.
        /// </summary>
        public override BaseInkCanvasCommand GetReverseCommand()
        {
            // MemberwiseClone copies the element and every other field, so only the before/after
            // pairs need swapping; the transforms are shared by reference, not copied. Example: a
            // move from (0,0,10,10) to (5,5,10,10) reverses to a move from (5,5,10,10) to
            // (0,0,10,10).
            var reverse = (MoveUIElementInkCanvasCommand)MemberwiseClone();
            reverse._rectBeforeChange = _rectAfterChange;
            reverse._rectAfterChange = _rectBeforeChange;
            reverse._transformBeforeChange = _transformAfterChange;
            reverse._transformAfterChange = _transformBeforeChange;
            return reverse;
        }
    }
}
