/*
 * Member list of one workspace. It wraps a member list collection passed in by the caller. On
 * InitialLoad, it points its paging method at the requested space, hands that method to the
 * collection, and starts loading from the first page.
 */
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Statistics;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using EpBase.Rx;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Organization
{
    public class SpaceUserListVM : BaseViewModel, IListViewVM<IListBasedVM>, IListBasedViewVM
    {
        /// <summary>
        /// One paging method reused across InitialLoad calls; its SpaceId is rewritten on each
        /// call.
        /// </summary>
        private readonly GetSpaceUserListAsyncMethod _getSpaceUserListAsyncMethod;
        /// <summary>
        /// Given by the caller. InitialLoad replaces its loading method.
        /// </summary>
        private readonly MemberListCollectionVM<IListBasedVM> _spaceUserListCollection;
        private readonly IInteractiveUserVMFactory _vmFactory;

        public SpaceUserListVM(MemberListCollectionVM<IListBasedVM> collectionVM)
        {
            _spaceUserListCollection = collectionVM;
            _getSpaceUserListAsyncMethod = new GetSpaceUserListAsyncMethod(this);
        }

        /// <summary>
        /// The wrapped collection as the list view binds to it.
        /// </summary>
        public ObservableItemCollection<IListBasedVM> MemberListCollection => _spaceUserListCollection;

        /// <summary>
        /// The shared collection pages the members of the workspace of the id from the first page.
        /// </summary>
        public void InitialLoad(long id)
        {
            // Set first, so that the first page request made by LoadFirstAsync carries this
            // space's ID.
            _getSpaceUserListAsyncMethod.SpaceId = id;
            // Must be assigned before loading, because the collection fetches with the method it
            // holds when the load starts.
            _spaceUserListCollection.UserListAsyncMethod = _getSpaceUserListAsyncMethod;
            // The method returns without waiting for the page.
            _spaceUserListCollection.LoadFirstAsync();
        }
    }
}
