using BizTalk.Core.UseCase.QRCode;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Windows.Template;
using BizTalk.Windows.UserWindows;
using BizTalk.Wpf.Helper;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace BizTalk.Main.Member.Profile
{
    /// <summary>
    /// Modeless window that shows either the empty link grid or the shared link grid.
    /// </summary>
    public class MyProfileLinkWindow : PopupModelessWindow, IComponentConnector, IWindow
    {
        private IWindowParam _windowParam;
        internal MyProfileLinkWindow itemPannel;
        internal Grid Grid_Root;
        internal Grid Grid_Loading;
        internal Grid Grid_Content;
        internal Grid Grid_EmptyLink;
        internal Grid Grid_SharedLink;
        internal Grid Grid_Error;
        private bool _contentLoaded;
    }
}
