using BizTalk.Core.Data.Config;
using BizTalk.Data.File;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Shortcut;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Hotkeyer;
using BizTalk.Core.Model.Entity.Admin;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Login;
using BizTalk.Setting.SettingGeneral;
using BizTalk.Main;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Setting.SettingNavBar
{
    /// <summary>
    /// Navigation bar that drives SettingPageModel and shows toasts.
    /// </summary>
    public class SettingNavBarVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        #region Private Member       
        /// <summary>
        /// Currently highlighted menu item.
        /// </summary>
        private NavMenuModel _currentNavBar;       
        private readonly SettingPageModel _settingPageModel;       
        private readonly ObservableCollection<NavMenuModel> _pageMenuItems;
        private IToastConfig _toastConfig;
        private ICommand _onNavBarSelectedCommand;
        #endregion

        public IToastConfig ToastConfig => _toastConfig;
    }
}
