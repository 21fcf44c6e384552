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
    public partial class MyProfileEditWindow : PopupModelessWindow, IComponentConnector, IWindow
    {
        private IWindowParam _windowParam;

        public IWindowParam Param => _windowParam;
    }
}
