using System.Collections.Generic;

namespace BizTalk.Main.ForwardMessage
{
    /// <summary>
    /// Identifies one source message, plus its file ID when a file is being forwarded.
    /// </summary>
    public class SourceMessageInfo
    {
        readonly long _pMessageId;
        readonly string _pFileId;

        /// <summary>
        /// fileId is null unless a file of the message is forwarded.
        /// </summary>
        public SourceMessageInfo(long messageId, string fileId)
        {
            _pMessageId = messageId;
            _pFileId = fileId;
        }

        public long MessageId => _pMessageId;
    }

    internal partial class ForwardInfo : IForwardInfo
    {
        readonly long _convId;
        readonly IReadOnlyList<SourceMessageInfo> _sourceMessageList;
        long _targetConvId;
        long _targetUserId;

        /// <summary>
        /// The messages of the conversation convId to forward; the target is picked later.
        /// </summary>
        public ForwardInfo(long convId, IReadOnlyList<SourceMessageInfo> sourceMessageList)
        {
            _convId = convId;
            _sourceMessageList = sourceMessageList;
        }

        public long ConvId => _convId;
        public IReadOnlyList<SourceMessageInfo> SourceMessageList => _sourceMessageList;
        public long TargetConvId { get => _targetConvId; set => _targetConvId = value; }
        public long TargetUserId { get => _targetUserId; set => _targetUserId = value; }
    }
}
