using BizTalk.Context.Window;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationShowAllContentsWindow : PopupModelessWindow, IWindow
	{
	    /// <summary>
	    /// Parameters passed when the window was opened.
	    /// </summary>
	    private WindowParam _param;

        public IWindowParam Param => _param;

        /// <summary>
        /// The contents shared in the conversation whose id the param carries.
        /// </summary>
        public ConversationShowAllContentsWindow(WindowParam param)
        {
            InitializeComponent();
            _param = param;
            Owner = param.Owner;
            DataContext = new ContentsViewVM(param.OptionalValueTypeParam);
        }
    }
}
