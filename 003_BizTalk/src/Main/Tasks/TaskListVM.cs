using BizTalk.MVVM;

namespace BizTalk.Main.Tasks
{
    /// <summary>
    /// The task page of the main window.
    /// </summary>
    public class TaskListVM : BaseViewModel
    {
    }
}
