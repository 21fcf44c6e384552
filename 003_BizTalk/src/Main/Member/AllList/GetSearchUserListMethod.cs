/*
 * Pages a search result already held in memory, handing out user ids in slices of Limit so the
 * search list loads like the server-backed lists. _offset marks how far paging has got. A new
 * SearchResult or CleanUp rewinds it, and Dispose stops any further pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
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

namespace BizTalk.Main.Member.AllList
{
    public class GetSearchUserListMethod : IDisposable, IGetUserListAsyncMethod
    {   
        #region Fields

        private readonly IUserContext _userContext;

        private int _memberList_limit;

        private bool _hasMoreItem;

        private bool disposedValue;

        private IEnumerable<ICollectionEntity> _searchResult;

        /// <summary>
        /// How many results have been handed out.
        /// </summary>
        private int _offset;
        #endregion

        #region Constructor

        public GetSearchUserListMethod(IUserContext userContext, IEnumerable<ICollectionEntity> searchResult)
        {
            _userContext = userContext;
            _searchResult = searchResult;
            _memberList_limit = 50;
            _hasMoreItem = true;
        }

        #endregion

        #region Public Methods

        public Task<IEnumerable<long>> GetMoreUserIdListAsync()
        {
            // Returns a completed task, since no request is made. After Dispose or after the last
            // slice it yields an empty list.
            if (!_hasMoreItem || disposedValue)
                return Task.FromResult(Enumerable.Empty<long>());

            // Example: with 120 results and a limit of 50, calls return 50, 50 and 20 ids, and the
            // offset goes 50, 100, 120.
            var page = _searchResult.Skip(_offset).Take(_memberList_limit).Select(entity => entity.Id).ToList();
            _offset += page.Count;
            // Looks for a next item instead of comparing counts. So a result of exactly 100 ends
            // after the second call and needs no empty third one.
            _hasMoreItem = _searchResult.Skip(_offset).Any();
            return Task.FromResult<IEnumerable<long>>(page);
        }

        public void CleanUp()
        {
            _offset = 0;
            _hasMoreItem = true;
        }

        public bool HasMoreItem()
        {
            return _hasMoreItem;
        }

        public void Dispose()
        {
            // Leaves _hasMoreItem false, so a list reading HasMoreItem stops asking.
            disposedValue = true;
            _hasMoreItem = false;
        }

        #endregion

        #region Public Properties

        public int Limit
        {
            get => _memberList_limit;
            set => _memberList_limit = value;
        }

        /// <summary>
        /// A new search's result, paged from its start.
        /// </summary>
        public IEnumerable<ICollectionEntity> SearchResult
        {
            set
            {
                _searchResult = value;
                CleanUp();
            }
        }

        #endregion
    }
}
