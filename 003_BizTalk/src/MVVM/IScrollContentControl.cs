/*
 * Lets a caller scroll a control's main content back to the top or put focus on it.
 */
namespace BizTalk.MVVM
{
    public interface IScrollContentControl
    {
        void MainContent_ScrollTop();
        void MainContent_SetFocus();
    }
}
