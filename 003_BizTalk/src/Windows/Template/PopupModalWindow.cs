namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that keeps its owner dimmed and unreachable while it is open.
    /// It takes the application's style for popups, which shows the title bar above its content.
    /// </summary>
    public class PopupModalWindow : BaseWindowImpl
    {
        public PopupModalWindow() : base(BaseWindowType.PopupModal)
        {
            SetResourceReference(StyleProperty, typeof(PopupModalWindow));
        }
    }
}
