using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginDeviceAdminAuthByRecoveryKeyView : BaseUserControl
    {
        internal System.Windows.Controls.TextBox TextBox;
    }
}
