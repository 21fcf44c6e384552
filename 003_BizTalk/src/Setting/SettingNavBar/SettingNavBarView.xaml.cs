/*
 * A BaseUserControl whose constructor only loads its XAML through InitializeComponent; the view
 * has no code of its own.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.MVVM;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Setting.App;

namespace BizTalk.Setting.SettingNavBar
{
    /// <summary>
    /// SettingNavBarView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingNavBarView : BaseUserControl
    { 
        public SettingNavBarView()
        {
            InitializeComponent();
        }
    }
}
