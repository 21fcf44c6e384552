using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingAlarm
{
    /// <summary>
    /// SettingAlarmView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingAlarmView : BaseUserControl
    {
        /// <summary>
        /// View for alarm settings.
        /// </summary>
        public SettingAlarmView()
        {
            InitializeComponent();
        }
    }
}
