/*
 * A contract for a text control that can empty its content and take keyboard focus.
 */
namespace BizTalk.Behavior
{
    public interface ISupportUITextClear
    {
        void ClearAllText();

        void SetFocus();
    }
}
