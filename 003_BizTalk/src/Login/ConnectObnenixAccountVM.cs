/*
 * State of a page offering to connect an account or skip it: the delegate it reports to, the page
 * that came before, a browser, a GIF stream, and two commands.
 */
using System.IO;
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Helper.ObnenixAccount;

namespace BizTalk.Login
{
    public class ConnectObnenixAccountVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private ConnectObnenixAccountPreviousViewEnum _previousView;
        private bool _isInviteMember;
        private IObnenixAccountWebBrowser _obnenixAccountWebBrowser;
        private bool _bIgnoreDimmedDelegate;
        private Stream _gifImageSourceStream;
        private ICommand _onSkipAccountCommand;
        private ICommand _onConnectAccountCommand;
    }
}
