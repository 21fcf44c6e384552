/*
 * State of the code page: Wait after a successful resend, Failed when confirm or resend fails.
 */
namespace BizTalk.Login
{
    public enum ConfirmViewState
    {
        Wait,
        Failed
    }
}
