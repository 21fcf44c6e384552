/*
 * Holds the search list shown while a keyword is typed. Search fetches every member of the
 * signed-in user's workspace in one request and keeps those whose display name contains the
 * keyword. It hands them to an in-memory paging source and reloads the list from its first page.
 * Rows come from the factory passed in, which AllListVM takes from the workspace list.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using BizTalk.MVVM;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Disposable;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Resources.Controls;
using BizTalk.Util;
using EpBase;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.UseCase.Spaces.InputBoundary;
using BizTalk.Core.UseCase.Spaces.OutputBoundary;
using BizTalk.Main.Member.Util;
using EpBase.Extensions.Rx;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Entity.Interface;
using EpBase.Rx;
using SignIn;

namespace BizTalk.Main.Member.AllList
{
    public class SearchMemberListVM : BaseViewModel
    {
        #region Fields

        private bool _bLoaded;

        private readonly IInteractiveUserVMFactory _favoriteUserFactory;
        private readonly MemberListCollectionVM<IInteractiveUserVM> _searchMemberListCollection;

        private readonly GetSearchUserListMethod _getSearchUserListMethod;

        private ObservableCollection<IInteractiveUserVM> _memberListCollection;

        private NetworkErrorPageVM _networkErrorPageVM;

        /// <summary>
        /// The user whose workspace is searched.
        /// </summary>
        private readonly IUserContext _userContext;
        #endregion

        /// <summary>
        /// The search list, whose rows the given factory makes.
        /// </summary>
        public SearchMemberListVM(IUserContext userContext, IInteractiveUserVMFactory favoriteUserFactory)
        {
            _userContext = userContext;
            _favoriteUserFactory = favoriteUserFactory;
            // Starts with an empty result, so the list has a source before the first search.
            _getSearchUserListMethod = new GetSearchUserListMethod(userContext, Enumerable.Empty<ICollectionEntity>());
            _searchMemberListCollection = new MemberListCollectionVM<IInteractiveUserVM>(userContext, _favoriteUserFactory, _getSearchUserListMethod).AddTo(Disposables);
        }

        public MemberListCollectionVM<IInteractiveUserVM> MemberListCollection => _searchMemberListCollection;

        /// <summary>
        /// Lists the members of the signed-in user's workspace whose name holds the keyword.
        /// </summary>
        public async Task Search(string keyword)
        {
            // A null cursor and int.MaxValue ask for all members at once rather than one page.
            var members = await MemberDirectoryService.Instance.GetSpaceMembersAsync(_userContext.SpaceId, null, int.MaxValue, CancellationToken.None);
            var found = new List<ICollectionEntity>();
            // Ids whose model is not an RxUserModel are left out of the result.
            foreach (var user in members.UserIds.Select(_userContext.UserModelProvider.GetUserModel).OfType<RxUserModel>())
            {
                // Takes the name's current value and compares it ignoring case. For example, the
                // keyword "dev" matches "Dev Team" and "DevOps".
                if ((await user.RxDisplayName.FirstAsync()).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                    found.Add(user);
            }
            // Setting the result rewinds the paging source before the list reloads from it.
            _getSearchUserListMethod.SearchResult = found;
            // LoadFirstAsync drops the old rows and loads the first slice. A load begun for an
            // earlier search is dropped when its result arrives.
            await _searchMemberListCollection.LoadFirstAsync();
        }
    }
}
