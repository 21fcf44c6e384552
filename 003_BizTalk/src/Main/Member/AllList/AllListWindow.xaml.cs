/*
 * Window that shows the member lists. It keeps the parameter it was opened with, takes its owner
 * from it, and binds to an AllListVM built from the user context carried in OptionalParam.
 */
using System.Windows;
using BizTalk.Connectivity.Util.Request.Interface;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Space.MenuCollapse;
using BizTalk.Main.Util;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Main.Util.Controller.Window.Size;
using EpBase.Extensions.Windows.Threading;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// AllListWindow.xaml에 대한 상호 작용 로직
    /// </summary>
    public partial class AllListWindow : IWindow
    {
        #region Fields

        private IWindowParam _windowParam;

        #endregion

        public IWindowParam Param => _windowParam;

        public AllListWindow(IWindowParam param)
        {
            _windowParam = param;
            InitializeComponent();
            Owner = param.Owner;
            // OptionalParam must hold an IUserContext; any other value makes this cast throw.
            DataContext = new AllListVM((BizTalk.Core.Profile.Context.User.IUserContext)param.OptionalParam);
        }
    }
}
