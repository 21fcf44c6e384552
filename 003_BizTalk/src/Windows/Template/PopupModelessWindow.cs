namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that stays open beside its owner, which can still be used.
    /// </summary>
    public class PopupModelessWindow : BaseWindowImpl
    {
        public PopupModelessWindow() : base(BaseWindowType.PopupModeless)
        {
        }
    }
}
