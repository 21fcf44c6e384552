using BizTalk.Login;
using BizTalk.Windows.Template;
using System.Windows;

namespace BizTalk.Main.More.Popups
{
    public partial class ReissueRecoveryKeyWindow : PopupModalWindow
    {
    }
}
