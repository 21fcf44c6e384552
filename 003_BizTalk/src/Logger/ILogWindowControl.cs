/*
 * Lets the log view model ask its view to scroll to the last row.
 */
namespace BizTalk.Logger
{
    public interface ILogWindowControl
    {
        void ScrollToEnd();
    }
}
