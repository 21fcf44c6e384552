using System.Windows.Controls;
using BizTalk.Windows.Template;

namespace BizTalk.Main.More.Popups
{
    public partial class ExportSpaceKeyWindow : PopupModalWindow
    {
    }
}
