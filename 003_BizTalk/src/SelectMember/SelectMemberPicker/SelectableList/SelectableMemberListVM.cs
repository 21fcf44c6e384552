/*
 * Shows the members that belong to a department or workspace id as a
 * SelectableObservableItemCollection fetched from an IBelongCacheManager. Each completed load
 * replaces the whole collection object rather than editing it. Overlapping loads are ordered by
 * the CancellationTokenSource in _updateListCts: each call cancels the previous one and checks its
 * own token after the await. A select-all flag, flipped through ToggleSelectAll or
 * ToggleSelectAllCommand, is pushed to the current collection.
 */
using BizTalk.Helper.Member;
using BizTalk.Main;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Organization;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Search;
using BizTalk.Resources.Functional;
using BizTalk.Setting;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using EpBase.Rx;
using System.Reactive.Linq;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using System;
using System.Threading;
using BizTalk.Helper;
using System.Collections.Generic;
using System.Windows.Input;
using BizTalk.Modules;
using BizTalk.Setting.App;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Resources.Controls;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    public partial class SelectableMemberListVM : BaseViewModel, IListViewVM<IListItemPick>, ISelectableListViewVM
    {
        #region Private Member

        private readonly IBelongCacheManager _deptBelongUsersManager;
        /// <summary>
        /// Select-all state of the current list; false after each completed load, so the first
        /// toggle after it selects.
        /// </summary>
        private bool _isAlreadySelectAll = false;
        /// <summary>
        /// Token source of the newest load; each InitialLoad cancels the old one and replaces it.
        /// </summary>
        private CancellationTokenSource _updateListCts;
        private readonly SelectablePickerUserVMFactorySet _userVMFactory;
        private readonly IDictionary<long, IUserVM> _dicFixedSelectedUsers;
        private readonly IDictionary<long, IUserVM> _dicSelectedUsers;
        /// <summary>
        /// Null until the first load completes, hence the null check in ToggleSelectAll.
        /// </summary>
        private SelectableObservableItemCollection<IListItemPick> _memberListCollection;

        #endregion

        #region Property

        public override string Header => "전체멤버목록";

        public SelectableObservableItemCollection<IListItemPick> MemberListCollection
        {
            get { return _memberListCollection; }
            set { SetProperty(ref _memberListCollection, value); }
        }

        /// <summary>
        /// Same field as MemberListCollection, typed as the interface's ObservableItemCollection.
        /// </summary>
        ObservableItemCollection<IListItemPick> IListViewVM<IListItemPick>.MemberListCollection => _memberListCollection;

        #endregion

        #region Property - Command

        #region SelectAllCommand
        private ICommand _toggleSelectAllCommand;
        public ICommand ToggleSelectAllCommand
        {
            get { return _toggleSelectAllCommand; }
        }
        #endregion

        #region Initial
        private string _emptyDescription;
        public string EmptyDescription
        {
            get { return _emptyDescription; }
            set { SetProperty(ref _emptyDescription, value); }
        }
        #endregion
        #endregion

        #region Constructor

        public SelectableMemberListVM(IBelongCacheManager _treeviewItemCacheManager, SelectablePickerUserVMFactorySet factorySet, IDictionary<long, IUserVM> _fixedSelectedUserList, IDictionary<long, IUserVM> _SelectedUserList)
        {
            _deptBelongUsersManager = _treeviewItemCacheManager;
            _userVMFactory = factorySet;
            _dicFixedSelectedUsers = _fixedSelectedUserList;
            _dicSelectedUsers = _SelectedUserList;

            #region Command

            #region _deptToggleSelectAllCommand
            this._toggleSelectAllCommand = new RelayCommand(
                commandExecute: delegate { ToggleSelectAll(); },
                canExecute: delegate { return true; });
            #endregion

            #endregion
        }

        #endregion

        #region InitialLoad

        /// <summary>
        /// Lists the members that belong to the department or workspace of the id; a later load
        /// replaces a running one, and select-all starts off again.
        /// </summary>
        public async void InitialLoad(long id)
        {
            // Cancelling first makes an earlier load that is still awaiting drop its result when
            // it resumes.
            _updateListCts?.Cancel();
            // The local cts keeps this call's token, because a newer call may replace the field
            // during the await.
            var cts = _updateListCts = new CancellationTokenSource();
            IEnumerable<IListItemPick> items;
            try
            {
                items = await _deptBelongUsersManager.GetBelongItemsAsync(id, cts.Token);
            }
            catch (OperationCanceledException)
            {
                // A cancelled fetch returns quietly and leaves the current list and flag
                // untouched; any other exception escapes this async void method.
                return;
            }
            // Catches a fetch that finished without throwing after being cancelled. Example: load
            // 5 starts, load 7 cancels it, then load 5 returns items; its token is cancelled, so
            // only load 7's items are shown.
            if (cts.IsCancellationRequested)
                return;

            // Reset only here, after a load that will be shown; a dropped load leaves the flag as
            // it was.
            _isAlreadySelectAll = false;
            MemberListCollection = new SelectableObservableItemCollection<IListItemPick>(items);
        }

        #endregion

        #region SelectAllCommand

        /// <summary>
        /// Picks every pickable member, or drops them all on the next toggle.
        /// </summary>
        public void ToggleSelectAll()
        {
            // Flips even when no list is loaded yet, so a toggle before the first load only
            // changes a flag that the load then resets. After a load, the first toggle passes true
            // and the second false.
            _isAlreadySelectAll = !_isAlreadySelectAll;
            _memberListCollection?.SelectAll(_isAlreadySelectAll);
        }

        #endregion

        #region SearchTextChangecommand
        public void SearchTextChanged(object arg)
        {
            var args = arg as AugmentedSearchTextBoxSearchArgs;
            switch (args.ArgsEventType)
            {
                case SearchEventType.TextChanged:
                    break;

                case SearchEventType.Search:
                    break;

            }
        }
        #endregion
    }
}
