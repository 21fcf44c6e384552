/*
 * Builds the settings window's side menu: one SettingPageModel for the user context and nine
 * NavMenuModel rows. Each row is tied to a SettingPage and to the page model's MovePage, so
 * choosing a row switches the page shown. Page view models are created on first visit, except
 * General, which the constructor selects at once. Views bind to PageMenuItems for the menu and to
 * SettingPageModel for the current page.
 */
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
    public class SettingNavBarVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        #region Private Member       
        private NavMenuModel _currentNavBar;       
        private readonly SettingPageModel _settingPageModel;       
        private readonly ObservableCollection<NavMenuModel> _pageMenuItems;
        private IToastConfig _toastConfig;
        private ICommand _onNavBarSelectedCommand;
        #endregion

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// One menu row per settings page; the window opens on the first.
        /// </summary>
        public SettingNavBarVM(IUserContext userContext) : base(userContext)
        {
            // Created first, because every menu row is given its MovePage as the action to run.
            _settingPageModel = new SettingPageModel(userContext);
            // Each row passes its own SettingPage to the same MovePage; the list order is the menu
            // order.
            _pageMenuItems = new ObservableCollection<NavMenuModel>
            {
                new NavMenuModel("일반", SettingPage.General, _settingPageModel.MovePage),
                new NavMenuModel("계정", SettingPage.Account, _settingPageModel.MovePage),
                new NavMenuModel("프로필", SettingPage.Profile, _settingPageModel.MovePage),
                new NavMenuModel("대화", SettingPage.Conversation, _settingPageModel.MovePage),
                new NavMenuModel("알림", SettingPage.Alarm, _settingPageModel.MovePage),
                new NavMenuModel("보안", SettingPage.Security, _settingPageModel.MovePage),
                new NavMenuModel("고급", SettingPage.Advance, _settingPageModel.MovePage),
                new NavMenuModel("실험실", SettingPage.DeveloperLab, _settingPageModel.MovePage),
                new NavMenuModel("사용량", SettingPage.Usage, _settingPageModel.MovePage),
            };
            // The page model starts at None, so this call is not ignored and creates the General
            // page's view model right away.
            _settingPageModel.MovePage(SettingPage.General);
        }

        public SettingPageModel SettingPageModel => _settingPageModel;
        public ObservableCollection<NavMenuModel> PageMenuItems => _pageMenuItems;
    }
}
