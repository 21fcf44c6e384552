/*
 * Modeless popup window for creating a task from a message; Param returns the stored WindowParam.
 */
using BizTalk.Resources.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace BizTalk.Main.Conversation.Popups {
    public partial class CreateTaskWindow : BizTalk.Windows.Template.PopupModelessWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
