namespace BizTalk.Core.Model.Entity.Interface.MessageBlock
{
    /// <summary>
    /// A file block of a message.
    /// </summary>
    public interface IBlockFileEntity
    {
    }
}
