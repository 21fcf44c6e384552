/*
 * Modeless emoticon picker window; Param returns the stored IWindowParam, and the class declares a
 * static Dimmed dependency property.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups {
    public partial class EmoticonSelectorWindow : BizTalk.Windows.Template.PopupModelessWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private IWindowParam _param;
        public static readonly DependencyProperty DimmedProperty;

        public IWindowParam Param => _param;
    }
}
