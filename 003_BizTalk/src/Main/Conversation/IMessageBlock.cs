using BizTalk.Common.Message;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Each block is tied to the message it belongs to by MessageId.
    /// </summary>
    public interface IMessageBlock
    {
        /// <summary> Cleanup block </summary>
        void Cleanup();

        /// <summary> Block type </summary>
        BlockType BlockType { get; set; }

        /// <summary> Block Id </summary>
        long MessageId { get; set; }
    }
}
