namespace BizTalk.Main.Conversation
{
	public enum MessageDirection
	{
		Me,
		You,
		Center,

		/// <summary>
		/// Not placed on a side yet.
		/// </summary>
		Normal,
	}
}
