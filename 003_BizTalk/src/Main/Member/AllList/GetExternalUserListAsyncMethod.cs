/*
 * Pages the signed-in user's external users from the member directory by cursor. Each
 * GetMoreUserIdListAsync sends the cursor kept from the last page and stores the next one. Paging
 * ends when the service returns no next cursor, and CleanUp rewinds to the first page. A
 * MemberListCollectionVM drives these calls and reads HasMoreItem after each page.
 */
using BizTalk.Connectivity.Util;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Global;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Repository.NetAccess.Member;
using BizTalk.Core.Util.Disposable;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BizTalk.MVVM;
using SignIn;

namespace BizTalk.Main.Member.AllList
{
    public class GetExternalUserListAsyncMethod : IDisposable, IGetUserListAsyncMethod
    {
        #region Fields

        private readonly IUserContext _userContext;

        private int _memberList_limit;

        private string _memberList_cursor;
        private bool _hasMoreItem;

        private CancellationTokenSource _ctsMemberListLoadMore;

        private bool disposedValue;

        #endregion

        #region Constructor

        /// <summary>
        /// Pages the external users of the signed-in user, fifty at a time until Limit says otherwise; it is
        /// disposed with the view model that owns it.
        /// </summary>
        public GetExternalUserListAsyncMethod(BaseViewModel owner)
        {
            // Reads the current user context at construction; the owner's context is not passed
            // in.
            _userContext = UserContext.CurrentContext;
            _memberList_limit = 50;
            _hasMoreItem = true;
            owner.Disposables.Add(this);
        }

        #endregion

        #region Public Methods

        public async Task<IEnumerable<long>> GetMoreUserIdListAsync()
        {
            if (!_hasMoreItem)
                return Enumerable.Empty<long>();

            // A request still running is cancelled before the next one starts, so only the newest
            // request keeps a live token.
            _ctsMemberListLoadMore?.Cancel();
            var cts = _ctsMemberListLoadMore = new CancellationTokenSource();
            var page = await MemberDirectoryService.Instance.GetExternalUsersAsync(_userContext.UserId, _memberList_cursor, _memberList_limit, cts.Token);
            _memberList_cursor = page.NextCursor;
            // A null cursor marks the last page. For example, if the third page comes back without
            // a cursor, later calls return an empty list without asking the service.
            _hasMoreItem = page.NextCursor != null;
            return page.UserIds;
        }

        public void CleanUp()
        {
            _ctsMemberListLoadMore?.Cancel();
            // A null cursor makes the next request start from the first page.
            _memberList_cursor = null;
            _hasMoreItem = true;
        }

        public bool HasMoreItem()
        {
            return _hasMoreItem;
        }

        public void Dispose()
        {
            if (disposedValue)
                return;

            disposedValue = true;
            _ctsMemberListLoadMore?.Cancel();
            _ctsMemberListLoadMore?.Dispose();
        }

        #endregion

        #region Public Properties

        public int Limit
        {
            get => _memberList_limit;
            set => _memberList_limit = value;
        }

        #endregion
    }
}
