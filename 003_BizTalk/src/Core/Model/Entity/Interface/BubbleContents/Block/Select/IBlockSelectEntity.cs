namespace BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Select
{
    /// <summary>
    /// A select block of a bot message.
    /// </summary>
    public interface IBlockSelectEntity
    {
        /// <summary>
        /// Key the chosen value is sent back under.
        /// </summary>
        string Key { get; }
        bool Required { get; }
    }
}
