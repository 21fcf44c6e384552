namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A bot of the workspace as the service keeps it.
    /// </summary>
    public interface IBotEntity
    {
    }
}
