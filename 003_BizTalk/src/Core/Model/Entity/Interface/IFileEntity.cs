namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A file shared in a conversation, as the contents window lists it.
    /// </summary>
    public interface IFileEntity
    {
    }
}
