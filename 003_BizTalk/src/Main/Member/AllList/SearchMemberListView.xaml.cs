/*
 * Code-behind of the search list view. It only loads the XAML, whose bindings come from its data
 * context.
 */
using System.Windows;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.Selector;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.Layout;
using BizTalk.Main.Util.Controller.Window.Size;
using BizTalk.MVVM;
using EpBase.Extensions.Rx;
using EpBase.Extensions.Windows.Shapes;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// SearchMemberList.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SearchMemberListView
    {
        #region Ctors

        public SearchMemberListView()
        {
            // Builds the elements declared in the XAML before anything else touches them.
            InitializeComponent();
        }

        #endregion
    }
}
