/*
 * Temporary popup window for a message's read and unread members; Param returns the stored
 * WindowParam.
 */
using EpWpfBase.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Conversation.Popups {
    public partial class ConversationUnreadReadWindow : BizTalk.Windows.Template.PopupTemporaryWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
