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

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel
{
    public class UserVM : ViewModelBase, IUserVM
    {
        private readonly IUserContext _userContext;
        private long _userId;
        private readonly IUserVMPolicy _userVMPolicy;
        private readonly IUserModelProvider _userProvider;
        /// <summary>
        /// Tracks whether the item is currently realized by list virtualization. Subscriptions for
        /// the realized period go into _disposablesVirtualizingUnload, which is cleared when the
        /// item is unloaded.
        /// </summary>
        private bool _isVirtualizingLoad = false;
        private IRxUserModel _userModel;
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();
        private bool _disposed = false;
        private IEnumerable<string> _descriptionLines;
        private IEnumerable<string> _spaceNames;
        private IEnumerable<string> _tooltip;
        private EpBase.Rx.IRxReadOnlyProperty<ImageSource> _rxProfileImage;
        /// <summary>
        /// Unknown until the space type stream emits.
        /// </summary>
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
        private bool _useDimmedFilter;
        /// <summary>
        /// Starts as Disable until the user model provides a real state.
        /// </summary>
        private UserInfoVisibleState _userInfoVisibleState = UserInfoVisibleState.Disable;
        private long _spaceId;
        private long _profileImageSideLength;
        private string _toolTip;
        private IUserVmItemParam _param;
    }
}
