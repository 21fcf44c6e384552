/*
 * Code-behind of a BaseUserControl that only loads its XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Core.Data.Config.App;
using BizTalk.MVVM;

namespace BizTalk.Setting.SettingAdvance
{
    public partial class SettingAdvanceView : BaseUserControl
    {
        public SettingAdvanceView()
        {
            InitializeComponent();
        }
    }
}
