/*
 * Member list for external users. It wraps a member list collection passed in by the caller. On
 * InitialLoad, it hands that collection a paging method built around this view model and starts
 * loading the first page. The collection does the paging itself, using whichever method it holds.
 */
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Statistics;
using BizTalk.Helper.Env;
using BizTalk.Helper.ExternalSpace;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.RobbyUserActions;
using BizTalk.MVVM;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using EpBase.Rx;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Main.Member.Organization
{
    public class ExternalUserListVM : BaseViewModel, IListViewVM<IListBasedVM>, IListBasedViewVM
    {
        private ProfileLink _profileLink;
        /// <summary>
        /// Created once in the constructor with this view model, and reused on every InitialLoad.
        /// </summary>
        private readonly GetExternalUserListAsyncMethod _getExternalUserListAsyncMethod;
        /// <summary>
        /// Given by the caller, not created here. InitialLoad changes its loading method.
        /// </summary>
        private readonly MemberListCollectionVM<IListBasedVM> _externalListCollection;
        private readonly IObservable<bool> _isExternalActivatedObservable;

        private readonly IRxReadOnlyProperty<string> _externalFavoriteTitle;
        private readonly IRxProperty<bool> _isExternalFavoriteListVisible;

        #region Command Handlers 
        private ICommand _onProfileLinkCommand;
        #endregion

        /// <summary>
        /// Construction only wires the paging method; nothing loads until InitialLoad.
        /// </summary>
        public ExternalUserListVM(MemberListCollectionVM<IListBasedVM> collectionVM)
        {
            _externalListCollection = collectionVM;
            _getExternalUserListAsyncMethod = new GetExternalUserListAsyncMethod(this);
        }

        /// <summary>
        /// The wrapped collection as the list view binds to it.
        /// </summary>
        public ObservableItemCollection<IListBasedVM> MemberListCollection => _externalListCollection;

        /// <summary>
        /// The shared collection pages the external users of the signed-in user; the id is not needed from the first page.
        /// </summary>
        public void InitialLoad(long id)
        {
            // Must be set before LoadFirstAsync, because the first page is fetched with whatever
            // method the collection holds at that moment.
            _externalListCollection.UserListAsyncMethod = _getExternalUserListAsyncMethod;
            // InitialLoad does not wait for this load; the rows arrive in the collection later.
            _externalListCollection.LoadFirstAsync();
        }
    }
}
