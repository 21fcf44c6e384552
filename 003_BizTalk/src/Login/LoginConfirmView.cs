/*
 * View for entering the verification code; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginConfirmView : BaseUserControl
    {
        public LoginConfirmView()
        {
            InitializeComponent();
        }
    }
}
