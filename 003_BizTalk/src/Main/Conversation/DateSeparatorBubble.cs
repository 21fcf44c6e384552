/*
 * A message list bubble that carries only a text, kept in a private field.
 */
using BizTalk.Core.Model;

namespace BizTalk.Main.Conversation
{
    public class DateSeparatorBubble : BaseBubble
    {

        string _text;

    }
}
