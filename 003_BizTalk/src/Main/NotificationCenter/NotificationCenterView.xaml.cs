using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Resources.Util.Converter;

namespace BizTalk.Main.NotificationCenter
{
    /// <summary>
    /// Interaction logic for NotificationCenterView.xaml
    /// </summary>
    public partial class NotificationCenterView : BaseUserControl
    {
    }
}
