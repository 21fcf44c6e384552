/*
 * Whether a context menu item is left out, added, or added but disabled.
 */
namespace BizTalk.Main.Conversation
{
    public enum ContextMenuItemState
    {
        None = 0,
        Add = 1,
        AddAndDisable = 2
    }
}
