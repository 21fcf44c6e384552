/*
 * A list row for one user, whose displayed values follow the user's streams and the rules of a
 * policy. Nothing is subscribed at construction: the first read of any followed property
 * subscribes to everything at once, and each subscription goes into one CompositeDisposable.
 * Unloading clears that collection, so the row stops following the user until it is read again.
 * Changing the policy unloads, so the next read follows the new rules. Values set from the streams
 * go through MvvmLight's Set, which raises PropertyChanged only when a value changes.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Media;
using BizTalk.Common.Setting.Context.MessengerTabSetting;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main.Member.Invite;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using System;
using System.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel
{
    public class UserVM : ViewModelBase, IUserVM
    {
        private readonly IUserContext _userContext;
        private long _userId;
        private IUserVMPolicy _userVMPolicy;
        private readonly IUserModelProvider _userProvider;
        /// <summary>
        /// True from the first read until unload or dispose, so the streams are subscribed to only
        /// once per load.
        /// </summary>
        private bool _isVirtualizingLoad = false;
        private IRxUserModel _userModel;
        /// <summary>
        /// Protected so that subclasses can tie their own subscriptions, such as the context menu's
        /// commands, to the row's shown time.
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();
        private bool _disposed = false;
        private IEnumerable<string> _descriptionLines;
        private IEnumerable<string> _spaceNames;
        private IEnumerable<string> _tooltip;
        private EpBase.Rx.IRxReadOnlyProperty<ImageSource> _rxProfileImage;
        private SpaceType _spaceType = SpaceType.Unknown;
        private bool _isListBoxItemDimmed;
        private bool _isInoperative = false;
        private bool _isGridMember = false;
        private UserStatus _userStatus;
        private bool _isBot;
        private bool _isFavorite;
        private int _additionalDepartmentCount;
        private string _title;
        private string _subTitle;
        private string _rightSideText;
        private string _description;
        private UserBadgeType _badgeType;
        private Visibility _vacationIconVisiblity;
        private string _workTimeText;
        private bool _useDimmedFilter;
        /// <summary>
        /// Disable until the user setting stream gives the real state.
        /// </summary>
        private UserInfoVisibleState _userInfoVisibleState = UserInfoVisibleState.Disable;
        private long _spaceId;
        private long _profileImageSideLength;
        private string _toolTip;
        private IUserVmItemParam _param;

        /// <summary>
        /// The row of the user as the policy shows it; the user comes from the context's users.
        /// </summary>
        public UserVM(IUserContext userContext, long userId, IUserVMPolicy userVMPolicy)
        {
            _userContext = userContext;
            _userId = userId;
            _userVMPolicy = userVMPolicy;
            _userProvider = userContext.UserModelProvider;
            // The model is fetched once here; later changes reach the row only through its
            // streams.
            _userModel = _userProvider.GetUserModel(userId);
            // Read once, so IsBot does not follow later changes of the user.
            _isBot = _userModel.BaseUser.IsBot;
            // Taken from the policy now, and again only when Policy is replaced.
            _profileImageSideLength = userVMPolicy.ProfileImageSideLength;
        }

        public IUserContext UserContext => _userContext;
        public long Id => _userId;
        public IRxUserModel UserModel => _userModel;
        public IRxUserModel UserModelInternal => _userModel;
        public bool IsBot => _isBot;
        public long ProfileImageSideLength => _profileImageSideLength;

        public IUserVmItemParam Param
        {
            get => _param;
            set => Set(ref _param, value);
        }

        public IUserVMPolicy Policy
        {
            get => _userVMPolicy;
            set
            {
                // Setting the same policy object again does nothing and forces no reload.
                if (_userVMPolicy == value)
                    return;

                // The values follow the new rules from the next read on.
                _userVMPolicy = value;
                _profileImageSideLength = value.ProfileImageSideLength;
                // Virtual, so subclass state tied to the old load, such as InteractiveUserVM's
                // context menu, is dropped as well.
                Virtualizing_Unload();
                // An empty property name tells WPF bindings that every property changed, so each
                // binding reads again, and the first of those reads subscribes under the new
                // policy.
                RaisePropertyChanged(string.Empty);
            }
        }

        // The values below follow the user while the row is shown: reading one starts following.
        public bool IsListBoxItemDimmed => Loaded(ref _isListBoxItemDimmed);
        /// <summary>
        /// Every followed property goes through Loaded, so whichever is read first starts the load
        /// for all of them.
        /// </summary>
        public bool IsInoperative => Loaded(ref _isInoperative);
        public bool IsGridMember => Loaded(ref _isGridMember);
        public SpaceType SpaceType => Loaded(ref _spaceType);
        public long SpaceId => Loaded(ref _spaceId);
        public bool IsFavorite => Loaded(ref _isFavorite);
        public UserStatus UserStatus => Loaded(ref _userStatus);
        public int AdditionalDepartmentCount => Loaded(ref _additionalDepartmentCount);
        public string Title => Loaded(ref _title);
        public string SubTitle => Loaded(ref _subTitle);
        public string RightSideText => Loaded(ref _rightSideText);
        public string Description => Loaded(ref _description);
        public UserBadgeType BadgeType => Loaded(ref _badgeType);
        public UserInfoVisibleState UserInfoVisibleState => Loaded(ref _userInfoVisibleState);
        public string ToolTip => Loaded(ref _toolTip);
        public IRxReadOnlyProperty<ImageSource> RxProfileImage => Loaded(ref _rxProfileImage);
        public Visibility VacationIconVisiblity => Loaded(ref _vacationIconVisiblity);
        public string WorkTimeText => Loaded(ref _workTimeText);
        public bool UseDimmedFilter => Loaded(ref _useDimmedFilter);

        /// <summary>
        /// A row of a member list matches no search.
        /// </summary>
        public virtual IEnumerable<string> MatchedTitle => Enumerable.Empty<string>();
        public virtual IEnumerable<string> MatchedSubTitle => Enumerable.Empty<string>();
        public virtual IEnumerable<string> MatchedDescription => Enumerable.Empty<string>();

        public bool IsDisposed()
        {
            return _disposed;
        }

        private T Loaded<T>(ref T field)
        {
            // The load runs before the read, so a stream that emits on subscription has already
            // set the field when it is returned.
            LoadVirtualizing();
            return field;
        }

        /// <summary>
        /// Follows the user's streams and the policy's rules until the row is unloaded.
        /// </summary>
        private void LoadVirtualizing()
        {
            // A disposed row never subscribes again, and its values keep what they last had.
            if (_isVirtualizingLoad || _disposed)
                return;

            // Set before subscribing, so a property read from inside a change handler does not
            // start a second load.
            _isVirtualizingLoad = true;
            var user = _userModel;
            Follow(user.RxStatus, status =>
            {
                Set(ref _userStatus, status, nameof(UserStatus));
                // For example, status Withdrawal makes IsInoperative true, and any status other
                // than Deactivated or Withdrawal makes it false.
                Set(ref _isInoperative, status == UserStatus.Deactivated || status == UserStatus.Withdrawal, nameof(IsInoperative));
            });
            Follow(user.RxSpaceType, spaceType => Set(ref _spaceType, spaceType, nameof(SpaceType)));
            Follow(user.RxSpaceId, spaceId =>
            {
                Set(ref _spaceId, spaceId, nameof(SpaceId));
                // For example, with the context's space 10, a user in space 10 is a grid member
                // and a user in space 11 is not.
                Set(ref _isGridMember, spaceId == _userContext.SpaceId, nameof(IsGridMember));
            });
            Follow(user.RxIsFavorite, isFavorite => Set(ref _isFavorite, isFavorite, nameof(IsFavorite)));
            // The visible state comes straight from the user setting, not from a policy rule.
            Follow(user.RxUserSetting.Value, userSetting => Set(ref _userInfoVisibleState, userSetting.VisibleState, nameof(UserInfoVisibleState)));

            if (_userVMPolicy.ProfileImageRule != null)
            {
                // A new property object is made on each load. It holds null until the rule gives
                // an image and is disposed with the other subscriptions.
                _rxProfileImage = _userVMPolicy.ProfileImageRule.GetValueAsObservable(user).ToRxReadOnlyProperty(null).AddTo(_disposablesVirtualizingUnload);
                // Bindings hold the property object itself, so replacing it needs its own change
                // notice.
                RaisePropertyChanged(nameof(RxProfileImage));
            }
            // Unlike the other rules, this one is given the row itself as well as the user.
            if (_userVMPolicy.IsListBoxItemDimmedRule != null)
                Follow(_userVMPolicy.IsListBoxItemDimmedRule.Define(this, user), isDimmed => Set(ref _isListBoxItemDimmed, isDimmed, nameof(IsListBoxItemDimmed)));
            Follow(_userVMPolicy.AdditionalDepartmentCountRule, count => Set(ref _additionalDepartmentCount, count, nameof(AdditionalDepartmentCount)));
            Follow(_userVMPolicy.TitleRule, title => Set(ref _title, title, nameof(Title)));
            Follow(_userVMPolicy.SubTitleRule, subTitle => Set(ref _subTitle, subTitle, nameof(SubTitle)));
            Follow(_userVMPolicy.RightSideTextRule, text => Set(ref _rightSideText, text, nameof(RightSideText)));
            Follow(_userVMPolicy.DescriptionRule, description => Set(ref _description, description, nameof(Description)));
            Follow(_userVMPolicy.BadgeTypeRule, badgeType => Set(ref _badgeType, badgeType, nameof(BadgeType)));
            Follow(_userVMPolicy.VacationIconVisibilityRule, visibility => Set(ref _vacationIconVisiblity, visibility, nameof(VacationIconVisiblity)));
            Follow(_userVMPolicy.WorkTimeTextRule, text => Set(ref _workTimeText, text, nameof(WorkTimeText)));
            Follow(_userVMPolicy.UseDimmedFilterRule, useDimmedFilter => Set(ref _useDimmedFilter, useDimmedFilter, nameof(UseDimmedFilter)));
            Follow(_userVMPolicy.ToolTip, toolTip => Set(ref _toolTip, toolTip, nameof(ToolTip)));
        }

        /// <summary>
        /// A rule the policy does not set leaves its value as it is.
        /// </summary>
        private void Follow<T>(IUserRxRule<T> rule, Action<T> onNext)
        {
            // Each rule is asked for its stream at load time, so a rule changed on the policy
            // takes effect on the next load.
            if (rule != null)
                Follow(rule.GetValueAsObservable(_userModel), onNext);
        }

        private void Follow<T>(IObservable<T> source, Action<T> onNext)
        {
            // The subscription lives until the next unload or dispose.
            source.Subscribe(onNext).AddTo(_disposablesVirtualizingUnload);
        }

        /// <summary>
        /// Stops following the user while the row is not shown; the next read follows again.
        /// </summary>
        public virtual void Virtualizing_Unload()
        {
            _isVirtualizingLoad = false;
            // Clear disposes each subscription but leaves the collection open for the next load.
            _disposablesVirtualizingUnload.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;
            // A disposed row reports that it is not loaded, and LoadVirtualizing then refuses to
            // load it.
            _isVirtualizingLoad = false;
            // Only an explicit Dispose releases the subscriptions; with disposing false, only the
            // flags are set.
            if (disposing)
                _disposablesVirtualizingUnload.Dispose();
        }
    }
}
