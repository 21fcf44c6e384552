using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase;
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
    /// Modeless window for editing the user's own profile.
    /// </summary>
    public class MyProfileEditWindow : PopupModelessWindow, IComponentConnector, IWindow
    {
        private IWindowParam _windowParam;
        internal MyProfileEditWindow itemPannel;
        internal Grid Grid_Root;
        internal Grid Grid_Loading;
        internal Grid Grid_Content;
        internal Grid Grid_Error;
        /// <summary>
        /// Guards against loading the XAML content more than once.
        /// </summary>
        private bool _contentLoaded;
    }
}
