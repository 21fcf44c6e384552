using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Setting.SettingNavBar;

namespace BizTalk.Setting
{
    public class SettingVM : BaseWindowViewModel
    {       
        /// <summary>
        /// Navigation bar view model backing the window.
        /// </summary>
        private readonly SettingNavBarVM _settingNavBarVM;

        public SettingVM()
        {
            _settingNavBarVM = new SettingNavBarVM();
        }

        public SettingNavBarVM SettingNavBarVM => _settingNavBarVM;
    }
}
