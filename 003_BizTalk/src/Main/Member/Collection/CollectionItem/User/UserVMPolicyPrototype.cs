using System.Windows;
using System.Windows.Media;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Mutable policy whose rules are set one by one.
    /// </summary>
    public class UserVMPolicyPrototype : IUserVMPolicy
    {
        #region Fields

        private IUserRxRule<ImageSource> _profileImageRule;
        private IUserVmRxRule<bool> _isListBoxItemDimmedRule;
        private IUserRxRule<int> _additionalDepartmentCountRule;
        private IUserRxRule<string> _titleRule;
        private IUserRxRule<string> _subTitleRule;
        private IUserRxRule<string> _rightSideTextRule;
        private IUserRxRule<string> _descriptionRule;
        private IUserRxRule<UserBadgeType> _badgeTypeRule;
        private IUserRxRule<Visibility> _visibleRule;
        private IUserRxRule<bool> _useDimmedFilterRule;
        private long _profileImageSideLength;
        private IUserRxRule<string> _toolTip;
        #endregion
    }
}
