namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A window of its own: shown in the taskbar, owned by no other window. Every window built on
    /// it takes the application's TopWindow style, which shows its view model's title bar above
    /// its content.
    /// </summary>
    public class TopWindow : BaseWindowImpl
    {
        public TopWindow() : base(BaseWindowType.Top)
        {
            SetResourceReference(StyleProperty, typeof(TopWindow));
        }
    }
}
