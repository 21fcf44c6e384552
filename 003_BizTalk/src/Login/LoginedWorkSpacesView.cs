/*
 * View for the workspace list; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class LoginedWorkSpacesView : BaseUserControl
    {
        public LoginedWorkSpacesView()
        {
            InitializeComponent();
        }
    }
}
