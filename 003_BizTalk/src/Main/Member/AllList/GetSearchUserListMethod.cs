using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Source of search result user ids, paged from an in-memory result rather than a server
    /// cursor.
    /// </summary>
    public class GetSearchUserListMethod : IDisposable, IGetUserListAsyncMethod
    {   
        #region Fields

        private readonly IUserContext _userContext;

        /// <summary>
        /// Number of ids handed out per page.
        /// </summary>
        private int _memberList_limit;

        /// <summary>
        /// False once every result has been handed out.
        /// </summary>
        private bool _hasMoreItem;

        private bool disposedValue;

        /// <summary>
        /// Full search result; pages are taken from it in order.
        /// </summary>
        private IEnumerable<ICollectionEntity> _searchResult;
        #endregion
    }
}
