/*
 * Modeless popup for editing the signed-in user's profile. It keeps its window parameters for
 * IWindow, loads its markup, takes its owner from the parameters, and builds MyProfileEditVM from
 * the user context in OptionalParam.
 */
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
    public partial class MyProfileEditWindow : PopupModelessWindow, IComponentConnector, IWindow
    {
        private IWindowParam _windowParam;

        public IWindowParam Param => _windowParam;

        /// <summary>
        /// The edit of the profile of the signed-in user of the context the param carries.
        /// </summary>
        public MyProfileEditWindow(IWindowParam param)
        {
            _windowParam = param;
            InitializeComponent();
            Owner = param.Owner;
            // The explicit cast throws InvalidCastException when OptionalParam holds another type.
            DataContext = new MyProfileEditVM((BizTalk.Core.Profile.Context.User.IUserContext)param.OptionalParam);
        }
    }
}
