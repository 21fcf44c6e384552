/*
 * Kinds of badge a conversation can carry, numbered from 0 to 6.
 */
namespace BizTalk.Main.Conversation
{
    public enum ConversationBadgeType
    {
        None = 0,
        Me = 1,
        All = 2,
        GridSpace = 3,
        OtherSapce = 4,
        Bot = 5,
        IxteFen = 6,
    }
}
