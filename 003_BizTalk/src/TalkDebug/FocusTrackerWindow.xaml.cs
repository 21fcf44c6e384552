using BizTalk.Windows.Template;

namespace BizTalk.TalkDebug
{
    public partial class FocusTrackerWindow : BaseWindow
    {
    }
}
