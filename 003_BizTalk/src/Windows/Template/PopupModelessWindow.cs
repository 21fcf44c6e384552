namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that stays open beside its owner, which can still be used.
    /// It takes the application's style for popups, which shows the title bar above its content.
    /// </summary>
    public class PopupModelessWindow : BaseWindowImpl
    {
        public PopupModelessWindow() : base(BaseWindowType.PopupModeless)
        {
            SetResourceReference(StyleProperty, typeof(PopupModelessWindow));
        }
    }
}
