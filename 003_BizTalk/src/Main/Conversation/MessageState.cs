/*
 * Send state of a message: sending, failed, or sent.
 */
namespace BizTalk.Main.Conversation
{
	public enum MessageState
	{
		Sending,
		Failed,
		Sended,
	}
}
