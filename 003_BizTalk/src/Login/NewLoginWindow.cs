using BizTalk.Windows.Template;

namespace BizTalk.Login
{
    public partial class NewLoginWindow : TopWindow
    {   
        internal BizTalk.Resources.Controls.LoadingCircle ProgressRing;
    }
}
