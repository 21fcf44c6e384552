/*
 * Kinds of clipboard content: none, text, an image, files, or text with an image.
 */
namespace BizTalk.Main.Conversation
{
    public enum ClipboardType
    {
        None = 0,
        TextOnly = 1,
        ImageOnly = 2,
        Files = 3,
        TextAndImage = 4,
    }
}
