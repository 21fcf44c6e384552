namespace BizTalk.Core.Model.Entity.Interface.MessageBlock
{
    /// <summary>
    /// An input block of a bot message.
    /// </summary>
    public interface IBlockInputEntity
    {
        /// <summary>
        /// Key the entered value is sent back under.
        /// </summary>
        string Key { get; }
        bool Required { get; }
    }
}
