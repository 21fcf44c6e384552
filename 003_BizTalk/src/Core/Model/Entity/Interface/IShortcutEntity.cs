namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A link of the workspace's link list as the service keeps it.
    /// </summary>
    public interface IShortcutEntity
    {
    }
}
