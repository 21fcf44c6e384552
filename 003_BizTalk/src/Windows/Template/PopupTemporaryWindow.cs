namespace BizTalk.Windows.Template
{
    /// <summary>
    /// A popup that closes as soon as it loses the focus.
    /// </summary>
    public class PopupTemporaryWindow : BaseWindowImpl
    {
        public PopupTemporaryWindow() : base(BaseWindowType.PopupTemporary)
        {
        }
    }
}
