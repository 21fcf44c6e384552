using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Config.Manage {
    /// <summary>
    /// View for the manage settings page.
    /// </summary>
    public partial class ConversationConfigManageView : BizTalk.MVVM.BaseUserControl, System.Windows.Markup.IComponentConnector {
    }
}
