/*
 * Names five close states: none, plain close, close with true, close with false, and terminated.
 */
namespace BizTalk.Behavior
{
    public enum CloseState
    {
        None,
        Close,
        CloseWithTrue,
        CloseWithFalse,
        Terminated
    }
}
