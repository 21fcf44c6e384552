using System.Windows;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    /// <summary>
    /// Records an element's bounds and transform before and after a change, so both undo and redo
    /// can restore it.
    /// </summary>
    public class MoveUIElementInkCanvasCommand : UIElementInkCanvasCommand
    {
        #region Field

        private Rect _rectBeforeChange;
        private Rect _rectAfterChange;
        private Transform _transformBeforeChange;
        private Transform _transformAfterChange;
        #endregion Field
    }
}
