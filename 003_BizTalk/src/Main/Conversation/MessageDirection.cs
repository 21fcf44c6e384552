namespace BizTalk.Main.Conversation
{
	public enum MessageDirection
	{
		Me,
		You,
		Center,
	}
}
