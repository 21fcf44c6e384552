using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginedWorkSpacesView : BaseUserControl
    {
        internal System.Windows.Controls.ListBox IdentifyVerificationItemListBox;
    }
}
