using BizTalk.Helper.Member;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.SpacePickItem;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Search;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using System.Reactive.Linq;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    /// <summary>
    /// Space-user list view model; it pages through a shared collection in the same way as the
    /// external list.
    /// </summary>
    public class SelectableSpaceUserListVM : BaseViewModel, IListViewVM<IListItemPick>, ISelectableListViewVM
    {
        private readonly MemberListCollectionVM<IListItemPick> _spaceUserListCollection;
        private readonly GetSpaceUserListAsyncMethod _getSpaceUserListAsyncMethod;
    }
}
