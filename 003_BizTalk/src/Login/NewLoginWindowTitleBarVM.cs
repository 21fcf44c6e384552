/*
 * A title bar view model that keeps a delegate for the reset-all menu and its command.
 */
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class NewLoginWindowTitleBarVM : WindowTitleBarVM
    {
        private ILoginViewTitleBarDelegate _loginViewDelegate;
        private RelayCommand _resetAllIdentifyVerificationCommand;
    }
}
