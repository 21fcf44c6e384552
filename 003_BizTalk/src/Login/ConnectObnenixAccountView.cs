using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class ConnectObnenixAccountView : BaseUserControl
    {
        internal System.Windows.Controls.Image GifImageCtrl;
    }
}
