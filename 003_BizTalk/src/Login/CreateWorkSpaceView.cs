using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class CreateWorkSpaceView : BaseUserControl
    {
        internal System.Windows.Controls.TextBox TextBox;
    }
}
