namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that keeps its owner dimmed and unreachable while it is open.
    /// </summary>
    public class PopupModalWindow : BaseWindowImpl
    {
        public PopupModalWindow() : base(BaseWindowType.PopupModal)
        {
        }
    }
}
