using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingProfile
{
    /// <summary>
    /// SettingProfileView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingProfileView : BaseUserControl
    {
        /// <summary>
        /// View for profile settings.
        /// </summary>
        public SettingProfileView()
        {
            InitializeComponent();
        }
    }
}
