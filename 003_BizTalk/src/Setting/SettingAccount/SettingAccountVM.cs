/*
 * View model that SettingPageModel creates for the Account page; it keeps an account id string and
 * a command field.
 */
using BizTalk.Main;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;
using BizTalk.Core.Config;
using System.Windows.Input;

namespace BizTalk.Setting.SettingAccount
{
    public class SettingAccountVM : BaseViewModel
    {
        private string _accountId;
        private ICommand _changeAccountPasswordCommand;
    }
}
