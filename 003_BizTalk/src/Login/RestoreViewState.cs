/*
 * States of the restore pages: waiting for input, or failed.
 */
namespace BizTalk.Login
{
    public enum RestoreViewState
    {
        Wait,
        Failed
    }
}
