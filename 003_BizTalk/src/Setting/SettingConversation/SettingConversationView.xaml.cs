using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingConversation
{
    /// <summary>
    /// SettingConversationView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingConversationView : BaseUserControl
    {
        /// <summary>
        /// View for conversation settings.
        /// </summary>
        public SettingConversationView()
        {
            InitializeComponent();
        }
    }
}
