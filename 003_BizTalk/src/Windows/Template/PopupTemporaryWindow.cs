namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that closes as soon as it loses the focus.
    /// It takes the application's style for popups, which shows the title bar above its content.
    /// </summary>
    public class PopupTemporaryWindow : BaseWindowImpl
    {
        public PopupTemporaryWindow() : base(BaseWindowType.PopupTemporary)
        {
            SetResourceReference(StyleProperty, typeof(PopupTemporaryWindow));
        }
    }
}
