/*
 * Code-behind of a BaseUserControl: the constructor only calls InitializeComponent to build the
 * XAML-declared content.
 */
using BizTalk.MVVM;
using BizTalk.Setting.SettingLab.CollectionItem;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Setting.SettingLab
{
    /// <summary>
    /// SettingLabView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingLabView : BaseUserControl
    {
        public SettingLabView()
        {
            InitializeComponent();
        }
    }
}
