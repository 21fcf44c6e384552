/*
 * Represents a user bubble that shows a notice, with its text and copyable text.
 */
using BizTalk.Core.Model.Interface.Bubble.Notice;

namespace BizTalk.Main.Conversation
{
	public class NoticeBubble : UserMessageBubble
	{
		string _text;
		string _copyableText;
	}
}
