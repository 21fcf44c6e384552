using BizTalk.Windows.Template;

namespace BizTalk.Logger
{
    public partial class LogDetailWindow : BaseWindow
    {
    }
}
