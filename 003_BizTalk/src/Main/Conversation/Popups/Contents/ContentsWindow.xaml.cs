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
    }
}
