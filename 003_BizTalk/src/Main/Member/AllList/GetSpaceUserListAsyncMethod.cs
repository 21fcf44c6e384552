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
    /// Cursor-paged source of user ids for one workspace, used by MemberListCollectionVM.
    /// </summary>
    public class GetSpaceUserListAsyncMethod : IDisposable, IGetUserListAsyncMethod
    {
        #region Fields

        private readonly IUserContext _userContext;

        /// <summary>
        /// Workspace whose members are listed; changing it needs new paging state, or pages of two
        /// workspaces mix.
        /// </summary>
        private long _memberList_spaceId;

        private int _memberList_limit;

        /// <summary>
        /// Cursor of the next page for the current workspace.
        /// </summary>
        private string _memberList_cursor;
        private bool _hasMoreItem;

        /// <summary>
        /// Cancels an in-flight load-more request when a new load or a cleanup starts.
        /// </summary>
        private CancellationTokenSource _ctsMemberListLoadMore;

        /// <summary>
        /// Guards Dispose so it runs only once.
        /// </summary>
        private bool disposedValue;

        #endregion
    }
}
