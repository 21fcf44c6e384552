/*
 * A modeless settings window. Its constructor loads its XAML, keeps the parameter, takes the
 * parameter's owner as its own owner and binds to a new SettingVM built from the parameter's
 * optional value.
 */
using BizTalk.Core.Data.Config;
using BizTalk.Main;
using BizTalk.MVVM;
using BizTalk.Setting.SettingAccount;
using BizTalk.Setting.SettingNavBar;
using BizTalk.Resources.Controls.Toast.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BizTalk.Core.Data.Message;
using BizTalk.Helper.Hotkey;
using BizTalk.Shortcut;
using BizTalk.Windows.Template;
using BizTalk.Setting.SettingAdvance;

namespace BizTalk.Setting
{
    public partial class SettingWindow : PopupModelessWindow, IWindow
    {
        private bool _preventProxyMessageBox = false;
        private SettingVM _settingVM;
        private IWindowParam _parameter;

        public IWindowParam Param => _parameter;

        /// <summary>
        /// The settings of the signed-in user the param carries, opened on the first page of the menu.
        /// </summary>
        public SettingWindow(IWindowParam param)
        {
            InitializeComponent();

            _parameter = param;
            Owner = param.Owner;
            // OptionalParam must be an IUserContext: any other type throws InvalidCastException,
            // while null passes through as a null context.
            DataContext = _settingVM = new SettingVM((Core.Profile.Context.User.IUserContext)param.OptionalParam);
        }
    }
}
