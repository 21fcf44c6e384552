/*
 * Modeless popup for the profile link. It keeps its window parameters in a field and exposes them
 * through IWindow.Param.
 */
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
    public partial class MyProfileLinkWindow : PopupModelessWindow, IComponentConnector, IWindow
    {
        private IWindowParam _windowParam;

        public IWindowParam Param => _windowParam;
    }
}
