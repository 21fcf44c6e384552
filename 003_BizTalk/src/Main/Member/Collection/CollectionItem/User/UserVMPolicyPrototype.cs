using System.Windows;
using System.Windows.Media;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using System;
using System.Reactive.Linq;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;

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
        private IInteractiveUserVMFactory _userVMFactory;
        private UserVMPolicyAction _policyAction;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts with the common rules of the lists, in the context of the current user; a list
        /// kind replaces those it decides otherwise.
        /// </summary>
        public UserVMPolicyPrototype()
        {
            var userContext = UserContext.CurrentContext;
            _profileImageRule = new ProfileImageRuleCommon(userContext);
            _isListBoxItemDimmedRule = new IsListBoxItemDimmedWithUserStatusRule(userContext);
            _additionalDepartmentCountRule = new AdditionalDepartmentCountRuleCommon();
            _titleRule = new DefineRxRule<string>(user => user.RxDisplayName);
            _subTitleRule = new SubTitleRuleCommon(userContext);
            _rightSideTextRule = new RightSideTextRuleCommon();
            _badgeTypeRule = new BadgeTypeRuleCommon(userContext);
            _visibleRule = new VacationIconVisibilityRuleCommon();
        }

        /// <summary>
        /// A policy whose rows the factory makes; the action, when given, says what a click on
        /// them does.
        /// </summary>
        public UserVMPolicyPrototype(IInteractiveUserVMFactory userVMFactory, UserVMPolicyAction policyAction) : this()
        {
            _userVMFactory = userVMFactory;
            _policyAction = policyAction;
        }

        #endregion

        #region Properties

        public IUserRxRule<ImageSource> ProfileImageRule { get => _profileImageRule; set => _profileImageRule = value; }

        /// <summary>
        /// The list's dim rule, together with UserDimRegisterRule when one is set: a row is dimmed
        /// when either says so.
        /// </summary>
        public IUserVmRxRule<bool> IsListBoxItemDimmedRule
        {
            get => UserDimRegisterRule == null ? _isListBoxItemDimmedRule : new DimmedWithRegisteredRule(_isListBoxItemDimmedRule, UserDimRegisterRule);
            set => _isListBoxItemDimmedRule = value;
        }

        public IUserRxRule<int> AdditionalDepartmentCountRule { get => _additionalDepartmentCountRule; set => _additionalDepartmentCountRule = value; }
        public IUserRxRule<string> TitleRule { get => _titleRule; set => _titleRule = value; }
        public IUserRxRule<string> SubTitleRule { get => _subTitleRule; set => _subTitleRule = value; }
        public IUserRxRule<string> RightSideTextRule { get => _rightSideTextRule; set => _rightSideTextRule = value; }
        public IUserRxRule<string> DescriptionRule { get => _descriptionRule; set => _descriptionRule = value; }
        public IUserRxRule<UserBadgeType> BadgeTypeRule { get => _badgeTypeRule; set => _badgeTypeRule = value; }
        public IUserRxRule<Visibility> VacationIconVisibilityRule { get => _visibleRule; set => _visibleRule = value; }
        public IUserRxRule<bool> UseDimmedFilterRule { get => _useDimmedFilterRule; set => _useDimmedFilterRule = value; }
        public long ProfileImageSideLength { get => _profileImageSideLength; set => _profileImageSideLength = value; }
        public IUserRxRule<string> ToolTip { get => _toolTip; set => _toolTip = value; }

        /// <summary>
        /// For rows that show a favourite button.
        /// </summary>
        public IUserRxRule<Visibility> FavoriteButtonVisibilityRule { get; set; }

        /// <summary>
        /// For rows that show the working hours.
        /// </summary>
        public IUserRxRule<string> WorkTimeTextRule { get; set; }

        /// <summary>
        /// A dim rule of the list kind added to IsListBoxItemDimmedRule.
        /// </summary>
        public IUserRxRule<bool> UserDimRegisterRule { get; set; }

        public IInteractiveUserVMFactory UserVMFactory => _userVMFactory;

        /// <summary>
        /// Null for a policy that leaves the clicks to the rows' own handlers.
        /// </summary>
        public UserVMPolicyAction PolicyAction => _policyAction;

        #endregion

        #region Methods

        /// <summary>
        /// A copy of this policy, of the same kind, whose rows act as the action says: an
        /// unavailable action dims them, and the dimmed filter covers their image when it asks.
        /// </summary>
        public UserVMPolicyPrototype CloneAs(UserVMPolicyAction policyAction)
        {
            var clone = (UserVMPolicyPrototype)MemberwiseClone();
            clone._policyAction = policyAction;
            if (!policyAction.IsAvailable)
                clone.UserDimRegisterRule = new IsListBoxDimmedTrueRule();
            if (policyAction.UseDimmedFilter)
                clone.UseDimmedFilterRule = new IsListBoxDimmedTrueRule();
            return clone;
        }

        /// <summary>
        /// The row of the user, made by the factory and shown as this policy shows users.
        /// </summary>
        public virtual IUserVM CreateUser(InteractiveUser user)
        {
            var userVM = _userVMFactory.Create(user.ID);
            userVM.Policy = this;
            return userVM;
        }

        #endregion

        private sealed class DimmedWithRegisteredRule : IUserVmRxRule<bool>
        {
            private readonly IUserVmRxRule<bool> _dimmedRule;
            private readonly IUserRxRule<bool> _registeredRule;

            public DimmedWithRegisteredRule(IUserVmRxRule<bool> dimmedRule, IUserRxRule<bool> registeredRule)
            {
                _dimmedRule = dimmedRule;
                _registeredRule = registeredRule;
            }

            public IObservable<bool> Define(IUserVM userVM, IRxUserModel user)
            {
                var registered = _registeredRule.GetValueAsObservable(user);
                return _dimmedRule == null ? registered : Observable.CombineLatest(_dimmedRule.Define(userVM, user), registered, (isDimmed, isRegistered) => isDimmed || isRegistered);
            }
        }
    }
}
