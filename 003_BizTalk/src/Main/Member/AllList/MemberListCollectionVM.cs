using EpBase;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using BizTalk.Connectivity.Util;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Global;
using BizTalk.Core.Profile;
using BizTalk.Core.Repository.NetAccess.Member;
using BizTalk.Core.UseCase.Spaces;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Spaces.InputBoundary;
using BizTalk.Core.UseCase.Spaces.OutputBoundary;
using BizTalk.Main.Collection;
using BizTalk.Core.Rx.Scheduler;
using BizTalk.Core.Util.Disposable;
using BizTalk.Main.Collection.Iteration;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// Observable collection that loads on demand through ISupportIncrementalLoading: it takes ids
    /// from an IGetUserListAsyncMethod and turns each into a T with the user view model factory.
    /// </summary>
    public class MemberListCollectionVM<T> : ObservableItemCollection<T>, IDisposable, ISupportIncrementalLoading
        where T : INotifyPropertyChanged
    {
        #region Fields

        private readonly IUserContext _userContext;
        private readonly IInteractiveUserVMFactory _userVmFactory;

        /// <summary>
        /// Swappable so the same collection can page from another source.
        /// </summary>
        private IGetUserListAsyncMethod _getUserListAsyncMethod;

        /// <summary>
        /// Mirrors the source's HasMoreItem and gates further load-more requests.
        /// </summary>
        private bool _hasMoreItem;

        /// <summary>
        /// Pending forward load; kept so a second request does not start while one runs.
        /// </summary>
        private AsyncOperation<LoadMoreItemsResult> _asyncOperation_Forward_LoadMore; // Forward 로딩

        #endregion
    }
}
