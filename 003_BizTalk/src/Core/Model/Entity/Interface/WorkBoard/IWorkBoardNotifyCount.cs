namespace BizTalk.Core.Model.Entity.Interface.WorkBoard
{
    /// <summary>
    /// The counts of work board items that wait for the user.
    /// </summary>
    public interface IWorkBoardNotifyCount
    {
    }
}
