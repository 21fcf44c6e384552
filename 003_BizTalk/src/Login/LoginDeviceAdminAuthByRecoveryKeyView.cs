/*
 * View for entering the recovery key; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginDeviceAdminAuthByRecoveryKeyView : BaseUserControl
    {
        public LoginDeviceAdminAuthByRecoveryKeyView()
        {
            InitializeComponent();
        }
    }
}
