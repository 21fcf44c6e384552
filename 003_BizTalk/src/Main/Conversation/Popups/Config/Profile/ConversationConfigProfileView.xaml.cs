using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BizTalk.MVVM;

namespace BizTalk.Main.Conversation.Popups.Config.Profile {
    /// <summary>
    /// View for the profile page, with the text box for the room name.
    /// </summary>
    public partial class ConversationConfigProfileView : BaseUserControl, System.Windows.Markup.IComponentConnector {
    }
}
