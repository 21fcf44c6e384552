/*
 * Department node of the organization tree. It extends FavoriteDeptItemVM, which supplies the Id,
 * DisplayName, UserCount and DeptModel the interface needs. It adds the leaders from the
 * department model, the loaded sub-department children, and a selectable state.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.Department;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Part.RobbyUserActions;
using BizTalk.Windows.UserWindows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Threading;

namespace BizTalk.Main.Member.Organization
{
    public class OrgTreeviewItemVM : FavoriteDeptItemVM, ITreeviewItemVM
    {
        private readonly CompositeDisposable _compositeDisposable;
        /// <summary>
        /// Child department nodes. DeptIds is computed from this collection on each read.
        /// </summary>
        private readonly ObservableCollection<OrgTreeviewItemVM> _children = new ObservableCollection<OrgTreeviewItemVM>();

        private bool _isSelected;
        private bool _isExpanded;
        private readonly bool _isExternal;
        private ITreeviewItemVM _parentNode;
        private bool _isSubNodeLoaded;
        private bool _isExpanding;
        private Action<Action> _dispatchAction;
        private IEnumerable<long> _userIds;

        /// <summary>
        /// The leaders of the department, as its model knows them.
        /// </summary>
        public IEnumerable<long> LeaderIds => DeptModel?.LeaderIds ?? Enumerable.Empty<long>();
        /// <summary>
        /// Returns the field as it stands: null until something assigns it.
        /// </summary>
        public IEnumerable<long> UserIds => _userIds;

        /// <summary>
        /// The sub departments loaded so far.
        /// </summary>
        public IEnumerable<long> DeptIds => _children.Select(child => child.Id);
        /// <summary>
        /// Mirrors DisplayName from the base class, so the two titles never differ.
        /// </summary>
        public string ItemTitle => DisplayName;
        public ITreeviewItemVM ParentNode => _parentNode;

        /// <summary>
        /// Set from the base class raises the change notice for the tree's selection.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }
    }
}
