/*
 * Code-behind of the conversation input view; its constructor only loads the XAML.
 */
using BizTalk.MVVM;

namespace BizTalk.Main.Conversation
{
    public partial class ConversationInputView : BaseUserControl
    {
        public ConversationInputView()
        {
            InitializeComponent();
        }
    }
}
