using BizTalk.MVVM;

namespace BizTalk.Main.WorkBoard
{
    /// <summary>
    /// The work board page of the main window.
    /// </summary>
    public class WorkBoardVM : BaseViewModel
    {
    }
}
