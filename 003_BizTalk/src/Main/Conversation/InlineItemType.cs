/*
 * Kinds of inline item: paragraph, emphasis, literal text, link, or none.
 */
namespace BizTalk.Main.Conversation
{
	public enum InlineItemType
	{
		None,
		ParagraphBlock,
		EmphasisInline,
		LiteralInline,
		LinkInline,
	}
}
