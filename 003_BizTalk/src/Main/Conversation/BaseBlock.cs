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
    }
}
