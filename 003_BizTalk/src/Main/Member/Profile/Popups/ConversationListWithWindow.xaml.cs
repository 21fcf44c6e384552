/*
 * Temporary popup holding a list box of conversations; Param exposes its stored window parameters
 * read-only.
 */
using System.Windows.Controls;
using BizTalk.Windows;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Member.Profile.Popups
{
    public partial class ConversationListWithWindow : PopupTemporaryWindow, IWindow
    {
        private IWindowParam _param;
        internal ConversationListWithWindow self;
        internal ListBox ListBox;

        public IWindowParam Param => _param;
    }
}
