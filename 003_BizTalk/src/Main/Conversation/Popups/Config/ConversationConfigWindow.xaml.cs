/*
 * Modeless popup window hosting conversation settings; it meets IWindow by returning the
 * WindowParam it stores through the read-only Param property.
 */
using BizTalk.Resources.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Conversation.Popups.Config {
    public partial class ConversationConfigWindow : BizTalk.Windows.Template.PopupModelessWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
