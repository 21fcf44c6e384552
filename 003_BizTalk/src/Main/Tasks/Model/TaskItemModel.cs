namespace BizTalk.Main.Tasks.Model
{
    /// <summary>
    /// One task of the task list.
    /// </summary>
    public class TaskItemModel
    {
    }
}
