/*
 * Ways a paste of this kind can be taken: not at all, as text, or as an image.
 */
namespace BizTalk.Main.Conversation
{
    public enum ConversationExcelPasteType
    {
        None = 0,
        Text = 1,
        Image = 2,
    }
}
