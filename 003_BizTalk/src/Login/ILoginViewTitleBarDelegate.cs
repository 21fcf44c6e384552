/*
 * What the title bar asks of the login view model: whether reset is allowed, reset itself, and
 * logout.
 */
namespace BizTalk.Login
{
    public interface ILoginViewTitleBarDelegate
    {
        bool IsEnableResetAllIdentifyVerificationMenu();
        void ResetAllIdentifyVerification();
        void LogoutOnWindowTitleBar();
    }
}
