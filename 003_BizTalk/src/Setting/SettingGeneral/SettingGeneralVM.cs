/*
 * View model for the General page, which SettingPageModel creates as soon as the settings menu is
 * built, since that page is selected first. It keeps app settings, the user's settings, a settings
 * container, the text-size combo box items, and commands for logout and for checking auto-login
 * with lock mode, the latter taking the window as parameter.
 */
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Shortcut;
using BizTalk.Util;
using GalaSoft.MvvmLight.Command;
using Hotkeyer;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using BizTalk.Core.Data.Config;
using BizTalk.Helper;
using BizTalk.Main;
using BizTalk.Core.Model.Entity.Setting;
using BizTalk.Main.Common;
using BizTalk.Main.Login;
using BizTalk.Model;
using BizTalk.Modules;
using BizTalk.Setting.App;

namespace BizTalk.Setting.SettingGeneral
{
    public class SettingGeneralVM : BaseViewModel
    {
        private readonly AppSettings _appSettings;
        private readonly UserSettings _mySettings;
        private readonly SettingsModelBase _settingContainer;
        private readonly ObservableCollection<string> _textSizeComboboxItems;
        private ICommand _onLogoutButtonClickCommand;
        private RelayCommand<System.Windows.Window> _checkAutoLoginWithLockModeCommand;
    }
}
