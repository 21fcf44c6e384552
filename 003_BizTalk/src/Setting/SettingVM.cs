/*
 * Top view model of the settings window: it builds the SettingNavBarVM for the given user context,
 * which in turn owns the page model and the menu.
 */
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Setting.SettingNavBar;

namespace BizTalk.Setting
{
    public class SettingVM : BaseWindowViewModel
    {       
        private readonly SettingNavBarVM _settingNavBarVM;

        public SettingVM(IUserContext userContext)
        {
            _settingNavBarVM = new SettingNavBarVM(userContext);
        }

        public SettingNavBarVM SettingNavBarVM => _settingNavBarVM;
    }
}
