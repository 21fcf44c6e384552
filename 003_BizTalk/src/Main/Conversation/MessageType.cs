/*
 * Kinds of message a bubble shows, including date separators and unsupported ones.
 */
namespace BizTalk.Main.Conversation
{
	public enum MessageType
	{
		TextOnly,
		Image,
		File,
		Feed,
		Date_Separator,
		Block,
		Emoticon,
		EmoticonLongText,
		Reply,
		Notice,
		Unknown,
		UnSupported,
	}
}
