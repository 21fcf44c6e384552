/*
 * Code-behind of a BaseUserControl whose constructor only calls InitializeComponent to build the
 * content its XAML declares; no handlers or state are defined here.
 */
using BizTalk.Core.Model.Entity.Setting;
using BizTalk.Helper.Audio;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.ToggleSwitch;
using BizTalk.Util;
using System.Security.Cryptography;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;

namespace BizTalk.Setting.SettingGeneral
{
    /// <summary>
    /// SettingGeneralView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingGeneralView : BaseUserControl
    {
        public SettingGeneralView()
        {
            InitializeComponent();
        }
    }
}
