/*
 * States of the administrator-approval page: waiting, or denied.
 */
namespace BizTalk.Login
{
    public enum AdminAuthenticationState
    {
        Wait,
        Denied
    }
}
