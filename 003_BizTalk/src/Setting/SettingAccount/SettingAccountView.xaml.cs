using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingAccount
{
    /// <summary>
    /// SettingAccountView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingAccountView : BaseUserControl
    {
        /// <summary>
        /// View for the account settings page.
        /// </summary>
        public SettingAccountView()
        {
            InitializeComponent();
        }
    }
}
