/*
 * A modeless popup for inviting members. Its owner comes from the window parameter, and its view
 * model from the parameter's OptionalParam, which must be an IUserContext or the cast throws.
 */
using System.Windows.Controls;
using BizTalk.Main.Member.Profile.RequestSource;
using BizTalk.Windows.Template;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Main.Member.Invite
{
    /// <summary> InviteSpaceMemberWindow.xaml에 대한 상호 작용 논리</summary>
    public partial class InviteSpaceMemberWindow : PopupModelessWindow, IWindow
    {
        private IWindowParam _param;

        public IWindowParam Param => _param;

        public InviteSpaceMemberWindow(IWindowParam param)
        {
            _param = param;
            InitializeComponent();
            Owner = param.Owner;
            DataContext = new InviteSpaceMemberVM((BizTalk.Core.Profile.Context.User.IUserContext)param.OptionalParam);
        }
    }
}
