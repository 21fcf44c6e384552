/*
 * What the forward popup reads and fills: the source conversation and its messages, then the
 * target conversation or user chosen on OK.
 */
using System.Collections.Generic;

namespace BizTalk.Main.ForwardMessage
{
    public interface IForwardInfo
    {
        long ConvId { get; }
        IReadOnlyList<SourceMessageInfo> SourceMessageList { get; }
        long TargetConvId { get; set; }
        long TargetUserId { get; set; }
    }
}
