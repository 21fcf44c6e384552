using System.Windows.Controls;
using BizTalk.Windows.Template;

namespace BizTalk.Main.More.Popups
{
    public partial class ExportSpaceKeyWindow : PopupModalWindow
    {
        /// <summary>
        /// Generated from XAML. PasswordBox does not bind its password, so the window reaches the
        /// boxes directly.
        /// </summary>
        internal PasswordBox PasswordBox_1;
        internal PasswordBox PasswordBox_2;
    }
}
