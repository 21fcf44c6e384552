using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Shared base of message blocks: the block kind and the structure id it belongs to.
    /// </summary>
    public class BaseBlock : ObservableObject, IMessageBlock
    {
        private BlockType _blockType = default;
        private long _structureId = default;

        public BlockType BlockType { get => _blockType; set => Set(ref _blockType, value); }
        public long MessageId { get => _structureId; set => Set(ref _structureId, value); }

        /// <summary>
        /// Blocks that hold streams or subscriptions release them here.
        /// </summary>
        public virtual void Cleanup()
        {
        }
    }
}
