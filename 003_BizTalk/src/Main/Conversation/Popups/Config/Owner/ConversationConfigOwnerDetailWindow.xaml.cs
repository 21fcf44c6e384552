using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Conversation.Popups.Config.Owner {
    /// <summary>
    /// Modal window for the owner detail popups, with a search box over the member list.
    /// </summary>
    public partial class ConversationConfigOwnerDetailWindow : BizTalk.Windows.Template.PopupModalWindow, System.Windows.Markup.IComponentConnector {
    }
}
