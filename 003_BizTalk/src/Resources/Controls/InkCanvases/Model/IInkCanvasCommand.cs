/*
 * A canvas command can return a command that reverses it.
 */
namespace BizTalk.Resources.Controls.InkCanvases.Model
{
    public interface IInkCanvasCommand
    {
        BaseInkCanvasCommand GetReverseCommand();
    }
}
