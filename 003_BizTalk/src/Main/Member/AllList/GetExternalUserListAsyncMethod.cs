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

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// Cursor-paged source of external user ids, used by MemberListCollectionVM through
    /// IGetUserListAsyncMethod.
    /// </summary>
    public class GetExternalUserListAsyncMethod : IDisposable, IGetUserListAsyncMethod
    {
        #region Fields

        private readonly IUserContext _userContext;

        /// <summary>
        /// Page size sent with each request; set through Limit.
        /// </summary>
        private int _memberList_limit;

        /// <summary>
        /// Cursor of the next page. Together with _hasMoreItem it is the paging state, which
        /// CleanUp is meant to reset.
        /// </summary>
        private string _memberList_cursor;
        private bool _hasMoreItem;

        /// <summary>
        /// Cancels an in-flight load-more request, so at most one page request is outstanding.
        /// </summary>
        private CancellationTokenSource _ctsMemberListLoadMore;

        /// <summary>
        /// Guards Dispose so it runs only once.
        /// </summary>
        private bool disposedValue;

        #endregion
    }
}
