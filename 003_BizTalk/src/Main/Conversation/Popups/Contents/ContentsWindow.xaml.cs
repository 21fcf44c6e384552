using BizTalk.Resources.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Contents {
    /// <summary>
    /// Top window hosting the contents view or the image viewer, with a loading overlay.
    /// </summary>
    public class ContentsWindow : BizTalk.Windows.Template.TopWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private IWindowParam _param;
        internal System.Windows.Controls.Grid LoadingGrid;
        internal BizTalk.Resources.Controls.LoadingCircle LoadingCircle;
        internal ContentControl ContentsView;
        private bool _contentLoaded;
    }
}
