/*
 * View for the sign-in page; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginEmailView : BaseUserControl
    {
        public LoginEmailView()
        {
            InitializeComponent();
        }
    }
}
