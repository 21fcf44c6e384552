using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BizTalk.Core.Model.Interface;
using BizTalk.MVVM;
using BizTalk.Windows.ControlWindow;

namespace BizTalk.Main.Conversation.Popups.Config.Space {
    /// <summary>
    /// View for the space page with the joined spaces list.
    /// </summary>
    public partial class ConversationConfigSpaceView : BaseUserControl, System.Windows.Markup.IComponentConnector {
    }
}
