/*
 * Base of canvas commands. Each subclass must produce its reverse, and every instance keeps a
 * count starting at zero.
 */
namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public abstract class BaseInkCanvasCommand : IInkCanvasCommand
    {
        #region Field

        private int _doCount = 0;
        #endregion Field

        public abstract BaseInkCanvasCommand GetReverseCommand();
    }
}
