/*
 * Tree node for the favourites entry. It exposes ITreeviewItemVM through read-only getters over
 * private fields. DisplayName and ItemTitle both return one title field, and only the selection
 * can change from outside.
 */
using BizTalk.MVVM;
using System.Collections.Generic;

namespace BizTalk.Main.Member.Organization
{
    public class FavoriteTreeviewItemVM : BaseViewModel, ITreeviewItemVM
    {
        private readonly long _itemId;
        private IEnumerable<long> _leaderIds;
        private IEnumerable<long> _userIds;
        private IEnumerable<long> _deptIds;

        private readonly string _itemTitle;
        private readonly bool _isExpanded;

        private readonly ITreeviewItemVM _parentNode;
        /// <summary>
        /// Null allows the node to show no count rather than a count of zero.
        /// </summary>
        private int? _userCount;
        private bool _isSelected;

        public long Id => _itemId;
        public IEnumerable<long> LeaderIds => _leaderIds;
        public IEnumerable<long> UserIds => _userIds;
        public int? UserCount => _userCount;
        public IEnumerable<long> DeptIds => _deptIds;
        /// <summary>
        /// Reads the same field as ItemTitle.
        /// </summary>
        public string DisplayName => _itemTitle;
        public string ItemTitle => _itemTitle;
        public ITreeviewItemVM ParentNode => _parentNode;

        /// <summary>
        /// Selection raises a change notice through SetProperty, so the tree can highlight the
        /// node.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
