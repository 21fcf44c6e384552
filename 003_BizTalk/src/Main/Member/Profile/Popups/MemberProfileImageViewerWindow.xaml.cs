/*
 * Temporary popup window for the profile image viewer; Param exposes its stored window parameters
 * read-only.
 */
using System.Windows;
using BizTalk.Resources.Extentions;
using BizTalk.Windows;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Member.Profile.Popups
{
    public partial class MemberProfileImageViewerWindow : PopupTemporaryWindow, IWindow
    {
        private IWindowParam _param;

        public IWindowParam Param => _param;
    }
}
