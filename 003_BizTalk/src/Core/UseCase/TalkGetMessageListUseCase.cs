namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// Gets a conversation's messages from the service.
    /// </summary>
    public class TalkGetMessageListUseCase
    {
    }
}
