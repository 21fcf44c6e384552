using BizTalk.Main.SignIn;
using BizTalk.Resources.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Contents {
    /// <summary>
    /// Top window hosting the contents view or the image viewer, with a loading overlay.
    /// </summary>
    public partial class ContentsWindow : BizTalk.Windows.Template.TopWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private IWindowParam _param;

        public IWindowParam Param => _param;

        /// <summary>
        /// The image viewer on the image of the message bubble the param carries, in front of the
        /// window it was clicked in.
        /// </summary>
        public ContentsWindow(IWindowParam param)
        {
            InitializeComponent();
            _param = param;
            Owner = param.Owner;
            var bubble = (IMessageBubble)param.OptionalParam;
            DataContext = new ContentsWindowVM(UserContextResolver.Resolve(param.SelectedTeam.Value), bubble.ConversationId, bubble.MessageId, () => IsActive, active =>
            {
                if (active)
                    Activate();
            });
        }
    }
}
