/*
 * Page state for making an account: the login delegate, a browser view model, and commands for
 * loading, going back, signing in and creating.
 */
using System.Windows.Input;
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public class CreateObnenixIAccountVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private CreateObnenixIAccountWebBrowserVM _webBrowserVM;

        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;
        private ICommand _loginObnenixIAccountCommand;
        private ICommand _createObnenixIAccountCommand;
    }
}
