/*
 * Tree node for a space. Unlike the external and favourite nodes, its ID lists, count, ID and
 * parent are readonly, so only a constructor can set them. DisplayName and ItemTitle come from
 * separate fields.
 */
using BizTalk.MVVM;
using System.Collections.Generic;

namespace BizTalk.Main.Member.Organization
{
    public class SpaceTreeviewItemVM : BaseViewModel, ITreeviewItemVM
    {
        private readonly long _itemId;
        private readonly IEnumerable<long> _leaderIds;
        private readonly IEnumerable<long> _userIds;
        private readonly int? _userCount;
        private readonly IEnumerable<long> _deptIds;

        /// <summary>
        /// Kept apart from _displayName, so the title and the display name can differ for a space.
        /// </summary>
        private string _itemTitle;
        private string _displayName;
        private readonly ITreeviewItemVM _parentNode;
        /// <summary>
        /// The only field that changes after construction.
        /// </summary>
        private bool _isSelected;

        public long Id => _itemId;
        public IEnumerable<long> LeaderIds => _leaderIds;
        public IEnumerable<long> UserIds => _userIds;
        public int? UserCount => _userCount;
        public IEnumerable<long> DeptIds => _deptIds;
        public string DisplayName => _displayName;
        public string ItemTitle => _itemTitle;
        public ITreeviewItemVM ParentNode => _parentNode;

        public bool IsSelected
        {
            get => _isSelected;
            // SetProperty raises the notice the tree's selection binding listens for.
            set => SetProperty(ref _isSelected, value);
        }
    }
}
