/*
 * Temporary popup window listing the reactions to a message.
 */
using EpWpfBase.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Conversation.Popups {
    public partial class EmojiReactionWindow : BizTalk.Windows.Template.PopupTemporaryWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private WindowParam _param;

        public IWindowParam Param => _param;

        /// <summary>
        /// The reactions to the message bubble that the param carries.
        /// </summary>
        public EmojiReactionWindow(WindowParam param)
        {
            InitializeComponent();
            _param = param;
            // An owned window stays above its owner.
            Owner = param.Owner;
            // The cast needs OptionalParam to be an IMessageBubble: another type throws
            // InvalidCastException, and null passes the cast but fails when the view model reads
            // MessageId.
            DataContext = new EmojiReactionWindowVM((IMessageBubble)param.OptionalParam);
        }
    }
}
