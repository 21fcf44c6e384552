/*
 * Numbers the kinds of block a message is built from, with fixed values from 0 to 10 so that each
 * kind keeps its number.
 */
namespace BizTalk.Main.Conversation
{
    public enum BlockType
    {
        TextBlock = 0,
        ActionBlock = 1,
        ImageBlock = 2,
        DividerBlock = 3,
        ContextBlock = 4,
        SectionBlock = 5,
        HeaderBlock = 6,
        LabelBlock = 7,
        InputBlock = 8,
        SelectBlock = 9,
        OptionBlock = 10,
    }
}
