namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A window of its own: shown in the taskbar, owned by no other window.
    /// </summary>
    public class TopWindow : BaseWindowImpl
    {
        public TopWindow() : base(BaseWindowType.Top)
        {
        }
    }
}
