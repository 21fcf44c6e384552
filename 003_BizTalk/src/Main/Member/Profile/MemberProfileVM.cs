using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.KwMessage;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.QRCode;
using BizTalk.Helper.Env;
using BizTalk.Log;
using BizTalk.Main.Member.Collection.CollectionItem.User.Part.Observable.ITPolicy;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.Model.Part;
using BizTalk.Main.Member.Profile.Sketch.Factory;
using BizTalk.Main.Member.RobbyUserActions;
using BizTalk.Main.Member.SettingProblemLog;
using BizTalk.MVVM;
using BizTalk.Resources.BarChart;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Strings.MemberNames.Profile;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using log4net;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace BizTalk.Main.Member.Profile
{
    /// <summary>
    /// State for a member profile window: favorite toggle, calls, chats, work time, the share guide
    /// and loading or error pages.
    /// </summary>
    public class MemberProfileVM : BaseWindowViewModel
    {
        /// <summary>
        /// Timer driving the IPT phone entries; stop it when the window closes so it does not keep
        /// ticking.
        /// </summary>
        private DispatcherTimer _dispatcherIPTTimer;
        private ProfileCategoryModel _telsIPTsCateogryModel;
        /// <summary>
        /// The logger is keyed to the window type, so its entries appear under the window's name.
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(typeof(MemberProfileWindow));
        private bool _isOrganizationEnabled;

        /// <summary>
        /// Holds subscriptions made for this window; disposing it on cleanup ends them all.
        /// </summary>
        private readonly CompositeDisposable _disposablesForCleanup;

        private readonly IProfileVisibilityModel _profileVisibilityModel;
        private readonly IRxUserModel _rxUserModel;
        private readonly UserVM _itemVM;

        private bool _isActivatedExternalConversations;
        private readonly bool _isEnabledExternalSpaceFriend;
        private bool _isShowFavoriteToggle;
        /// <summary>
        /// Decides whether the loading, content or error grid is visible.
        /// </summary>
        private LoadingStatus _loadingStatus;
        private IProfileModel _profileModel;
        private ISpaceModel _spaceModel;
        private bool _isOurSpace;
        private bool _isExternalNoFriend;
        /// <summary>
        /// Opacity used for the space name display.
        /// </summary>
        private double _spaceNameOpacity;
        private string _introduction;
        private bool _isVisible_WorkTime;
        private string _positionResponsibilityDept;
        private DrawingImage _workTimeImage;
        private string _workTimeText2;
        private bool _isFavorite;
        private IToastConfig _toastConfig;
        private bool _isShareGuideVisible;
        private bool _isShareGuideFadeIn;
        private readonly NetworkErrorPageVM _networkErrorPageVM;
        private readonly ObservableCollection<ActionButtonModel> _actionButtonCollection;
        private ObservableCollection<ProfileCategoryModel> _detailProfileCollection;
        private bool _isVisible_DetailProfileCollection;
        /// <summary>
        /// Decides whether the image viewer command can execute.
        /// </summary>
        private readonly RxProperty<bool> _rxCanExecuteOpenPopupImageViewer;

        #region Command Handlers

        #region OnButtonClickCommand
        private ICommand _onChatMySelfCommand;
        private ICommand _onChatOneOnOneCommand;
        private ICommand _onListConversationRoomsCommand;
        private RelayCommand<Window> _openPopupImageViewerCommand;
        private ICommand _onCloseCommand;
        private ICommand _onProfileLinkCommand;
        private ICommand _onEditCommand;
        private ICommand _onAddFriendCommand;
        #endregion

        #region OnVisibleChangedCommand
        private RelayCommand<bool> _onVisibleChangedCommand;
        #endregion

        #region ToggleFavoriteState
        /// <summary>
        /// The command takes the owning window as its parameter.
        /// </summary>
        private RelayCommand<Window> _toggleFavoriteStateCommand;
        #endregion

        #endregion

        #region UserActionTargets
        private DefaultUserActionTarget_ToggleFavorite _userActionTarget_ToggleFavorite;
        #endregion
    }
}
