namespace BizTalk.Core.UseCase.Conversation
{
    /// <summary>
    /// Creates a conversation on the service.
    /// </summary>
    public class TalkConversationCreateUseCase
    {
    }

    /// <summary>
    /// Brings a conversation's member list up to date with the service.
    /// </summary>
    public class ConversationSyncMemberListUseCase
    {
    }
}
