namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A bot message's modal: the blocks it shows and the answer it asks for.
    /// </summary>
    public interface IModalBlockEntity
    {
    }
}
