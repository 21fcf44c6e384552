using BizTalk.MVVM;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Config.Owner {
    /// <summary>
    /// View for the owner tools page.
    /// </summary>
    public partial class ConversationConfigOwnerView : BaseUserControl, System.Windows.Markup.IComponentConnector {
    }
}
