using BizTalk.Core.Data.Config.UserAttributeConverter;
using BizTalk.Core.Data.Member.User;
using BizTalk.Main;
using BizTalk.Windows.Template;
using log4net;
using System.Windows;

namespace BizTalk.Setting.SettingSecurity
{
    public partial class SettingSecurityPinCodeWindow : PopupModalWindow, IWindow
    {
        /// <summary>
        /// Parameters passed to the PIN window.
        /// </summary>
        private IWindowParam _parameter;

        public IWindowParam Param => _parameter;

        /// <summary>
        /// The PIN window over the security page, showing the view model the param carries.
        /// </summary>
        public SettingSecurityPinCodeWindow(IWindowParam param)
        {
            InitializeComponent();

            _parameter = param;
            Owner = param.Owner;
            DataContext = param.OptionalParam;
        }
    }
}
