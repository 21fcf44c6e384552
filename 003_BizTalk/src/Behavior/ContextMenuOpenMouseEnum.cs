/*
 * Lists which mouse buttons can open a context menu: right, left, or both.
 */
namespace BizTalk.Behavior
{
    public enum ContextMenuOpenMouseEnum
	{
        Right,
		Left,
		Both
	}
}
