/*
 * Flags for the input's modes. Reply, Mention and Emoticon can be combined, and Normal means no
 * flag is set.
 */
using System;

namespace BizTalk.Main.Conversation
{
    [Flags]
    public enum ConversationInputMode
    {
        Normal = 0,
        Reply = 1,
        Mention = 2,
        Emoticon = 4,
        AllDisabled = 8,
    }
}
