/*
 * Lists workspace users through a MemberListCollectionVM given by the caller. It owns one
 * GetSpaceUserListAsyncMethod, and each InitialLoad points that loader at the given id and
 * installs it on the collection before loading the first page. Select-all goes to the collection's
 * ToggleSelected, so the selection state lives in the collection, not here.
 */
using BizTalk.Helper.Member;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.SpacePickItem;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Search;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using System.Reactive.Linq;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    public class SelectableSpaceUserListVM : BaseViewModel, IListViewVM<IListItemPick>, ISelectableListViewVM
    {
        private readonly MemberListCollectionVM<IListItemPick> _spaceUserListCollection;
        private readonly GetSpaceUserListAsyncMethod _getSpaceUserListAsyncMethod;

        public SelectableSpaceUserListVM(MemberListCollectionVM<IListItemPick> collectionVM)
        {
            _spaceUserListCollection = collectionVM;
            _getSpaceUserListAsyncMethod = new GetSpaceUserListAsyncMethod(this);
        }

        public ObservableItemCollection<IListItemPick> MemberListCollection => _spaceUserListCollection;

        /// <summary>
        /// The shared collection pages the members of the workspace of the id from the first page.
        /// </summary>
        public void InitialLoad(long id)
        {
            // The id is set before the loader is installed and the load starts, so one reused
            // loader serves each id: loading 3 and then 8 queries 8 from its first page.
            _getSpaceUserListAsyncMethod.SpaceId = id;
            _spaceUserListCollection.UserListAsyncMethod = _getSpaceUserListAsyncMethod;
            _spaceUserListCollection.LoadFirstAsync();
        }

        public void ToggleSelectAll()
        {
            _spaceUserListCollection.ToggleSelected();
        }
    }
}
