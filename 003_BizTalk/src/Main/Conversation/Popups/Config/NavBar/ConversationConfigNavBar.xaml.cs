using BizTalk.MVVM;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Config.NavBar {
    /// <summary>
    /// Navigation bar for the settings pages.
    /// </summary>
    public partial class ConversationConfigNavBar : BaseUserControl, System.Windows.Markup.IComponentConnector {
    }
}
