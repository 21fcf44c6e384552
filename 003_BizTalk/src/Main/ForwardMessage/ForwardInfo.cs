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
    }

    internal partial class ForwardInfo : IForwardInfo
    {
        readonly long _convId;
        readonly IReadOnlyList<SourceMessageInfo> _sourceMessageList;
        long _targetConvId;
        long _targetUserId;

        public long ConvId => _convId;
        public IReadOnlyList<SourceMessageInfo> SourceMessageList => _sourceMessageList;
        public long TargetConvId { get => _targetConvId; set => _targetConvId = value; }
        public long TargetUserId { get => _targetUserId; set => _targetUserId = value; }
    }
}
