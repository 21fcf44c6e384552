/*
 * States of the device authentication page: initial, started, timed out, failed.
 */
namespace BizTalk.Login
{
    public enum AuthenticationState
    {
        Init,
        Start,
        Timeout,
        Failed
    }
}
