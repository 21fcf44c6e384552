/*
 * Code-behind of a BaseUserControl; the constructor only calls InitializeComponent to load the
 * XAML content.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.ToggleSwitch;

namespace BizTalk.Setting.SettingSecurity
{
    public partial class SettingSecurityView : BaseUserControl
    {
        public SettingSecurityView()
        {
            InitializeComponent();
        }
    }
}
