/*
 * Counts the members who have not read a message, given its id or its entity.
 */
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.Main.Conversation
{
    public interface IUnreadCountDelegate
    {
        int GetUnreadCount(long messageId);
        int GetUnreadCount(IMessageEntity message);
    }
}
