using EpBase;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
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
using BizTalk.Main.Member.Collection;
using System.Linq;
using System.Threading.Tasks;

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

        /// <summary>
        /// Counts the restarts, so a page asked for before one is dropped.
        /// </summary>
        private int _loadVersion;

        private ICommand _loadMoreCommand;

        #endregion

        #region Constructor

        public MemberListCollectionVM(IUserContext userContext, IInteractiveUserVMFactory userVmFactory, IGetUserListAsyncMethod getUserListAsyncMethod)
        {
            _userContext = userContext;
            _userVmFactory = userVmFactory;
            _getUserListAsyncMethod = getUserListAsyncMethod;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The source of the ids; the next LoadFirstAsync pages a new one from its start.
        /// </summary>
        public IGetUserListAsyncMethod UserListAsyncMethod
        {
            get => _getUserListAsyncMethod;
            set => _getUserListAsyncMethod = value;
        }

        public bool HasMoreItems => _hasMoreItem;

        /// <summary>
        /// Loads the next page, as a list scrolled to its end asks.
        /// </summary>
        public ICommand LoadMoreCommand => _loadMoreCommand ?? (_loadMoreCommand = new RelayCommand(() => LoadMoreItemsAsync()));

        #endregion

        #region Methods

        /// <summary>
        /// Drops the rows and loads the first page again.
        /// </summary>
        public Task LoadFirstAsync()
        {
            _loadVersion++;
            ClearAndDisposeItems();
            _getUserListAsyncMethod.CleanUp();
            _hasMoreItem = true;
            _asyncOperation_Forward_LoadMore = null;
            return LoadMoreItemsAsync().Task;
        }

        /// <summary>
        /// Loads the next page; while one is loading, that load is handed back instead.
        /// </summary>
        public AsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync()
        {
            if (_asyncOperation_Forward_LoadMore == null || _asyncOperation_Forward_LoadMore.Task.IsCompleted)
                _asyncOperation_Forward_LoadMore = new AsyncOperation<LoadMoreItemsResult>(LoadMoreAsync());
            return _asyncOperation_Forward_LoadMore;
        }

        /// <summary>
        /// Asks for no more pages; the rows stay.
        /// </summary>
        public void StopLoadMore()
        {
            _hasMoreItem = false;
        }

        /// <summary>
        /// Each id becomes a row by the factory; a row that is not a T is not listed.
        /// </summary>
        private async Task<LoadMoreItemsResult> LoadMoreAsync()
        {
            if (!_hasMoreItem)
                return new LoadMoreItemsResult(0);

            var version = _loadVersion;
            var source = _getUserListAsyncMethod;
            var userIds = await source.GetMoreUserIdListAsync();
            if (version != _loadVersion)
                return new LoadMoreItemsResult(0);

            uint count = 0;
            foreach (var userId in userIds)
            {
                var userVM = _userVmFactory.Create(userId);
                if (userVM is T item)
                {
                    Add(item);
                    count++;
                }
                else
                    userVM?.Dispose();
            }
            _hasMoreItem = source.HasMoreItem();
            return new LoadMoreItemsResult(count);
        }

        private void ClearAndDisposeItems()
        {
            var items = Items.ToList();
            Clear();
            foreach (var item in items)
                (item as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Disposes the rows; a page still loading is dropped.
        /// </summary>
        public void Dispose()
        {
            _loadVersion++;
            _hasMoreItem = false;
            ClearAndDisposeItems();
        }

        #endregion
    }
}
