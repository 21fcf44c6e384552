namespace BizTalk.Core.Model.Entity.Interface.MessageBlock
{
    /// <summary>
    /// A file block of a message.
    /// </summary>
    public interface IBlockFileEntity
    {
        long MessageId { get; }
        long ConversationId { get; }
        long SenderId { get; }
        string FileName { get; }

        /// <summary>
        /// The file's bytes as downloaded.
        /// </summary>
        byte[] FileBytes { get; }
    }
}

namespace BizTalk.Core.Model.Entity.MessageBlock
{
    using BizTalk.Core.Model.Entity.Interface.MessageBlock;

    /// <summary>
    /// A file of a message as the service hands it back.
    /// </summary>
    public class BlockFileEntity : IBlockFileEntity
    {
        public long MessageId { get; set; }
        public long ConversationId { get; set; }
        public long SenderId { get; set; }
        public string FileName { get; set; }
        public byte[] FileBytes { get; set; }
    }
}
