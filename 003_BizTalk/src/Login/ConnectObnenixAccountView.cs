/*
 * View for the account-connect page; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class ConnectObnenixAccountView : BaseUserControl
    {
        public ConnectObnenixAccountView()
        {
            InitializeComponent();
        }
    }
}
