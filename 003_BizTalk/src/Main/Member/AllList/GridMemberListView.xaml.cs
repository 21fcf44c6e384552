/*
 * Code-behind of the workspace member list view. It only loads its XAML; everything it shows comes
 * through its data context.
 */
using System.Windows;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.Selector;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Main.Util.Controller.Layout;
using BizTalk.Main.Util.Controller.Window.Size;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using EpBase.Extensions.Rx;
using EpBase.Extensions.Windows.Input;
using EpBase.Extensions.Windows.Shapes;
using EpBase.Extensions.Windows.Threading;
using EpBase.Rx;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// GridMemberList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GridMemberListView
    {
        #region Ctors

        public GridMemberListView()
        {
            // Must run first, since it builds the elements declared in the XAML.
            InitializeComponent();
        }

        #endregion
    }
}
