/*
 * An accessory attached to a message: an untyped value, its type, and the ids of the message and
 * conversation it belongs to.
 */
using BizTalk.Setting.Model;
using System;
using BizTalk.Common.Message;

namespace BizTalk.Main.Conversation
{
    public interface IAccessory
    {
        object Value { get; set; }
        AccessoryType Type { get; set; }
        long MessageId { get; set; }
        long ConversationId { get; set; }
    }
}
