using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginEmailView : BaseUserControl
    {
        internal System.Windows.Controls.TextBox InputTextBox;
    }
}
