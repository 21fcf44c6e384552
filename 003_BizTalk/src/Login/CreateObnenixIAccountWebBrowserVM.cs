/*
 * A WebBrowserVM that holds a login delegate.
 */
using BizTalk.Resources.Controls;

namespace BizTalk.Login
{
    public class CreateObnenixIAccountWebBrowserVM : WebBrowserVM
    {
        private ILoginViewDelegate _loginDelegate;
    };
}
