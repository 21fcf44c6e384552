/*
 * Drives the main page of the signed-in user. The constructor keeps the profile, the settings and
 * a lock property shared with the main window view model. It also makes a MainPageModel that
 * already shows the member page. Its commands move between inner pages, open the setting window
 * and the member picker through the global window system, and shut the application down. The lock
 * command sets the shared property to true, and MainWindowVM answers by showing the lock page.
 * Disposing releases the page model's inner pages before the base releases its own disposables.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using BizTalk.Core.Model.Entity.Interface.WorkBoard;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.User;
using BizTalk.Core.UseCase.NewBadge;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.NotificationCenter;
using BizTalk.Main.Search.CollectionItem;
using BizTalk.Main.SwitchWorkspace;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Windows;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main
{
    /// <summary>
    /// Derives from BaseViewModel, so its Disposables are released and its CancellationToken is
    /// cancelled when Dispose runs.
    /// </summary>
    public class MainVM : BaseViewModel
    {
        #region Fields

        private bool _isLoaded;
        private IDisposable _rxPollingNotifyBedgeCount;
        private readonly InteractiveUserVMHandlerBuilder _suggestInteractiveBuilder;
        private readonly InteractiveUserVMFactory _suggestInteractiveFactory;
        /// <summary>
        /// Readonly and made in the constructor, like the keyword and workspace collections, so
        /// bindings never see null.
        /// </summary>
        private readonly ObservableCollection<NotificationItemModel> _notificationItems;
        private ICommand _onOpenNotificationCenterCommand;
        private System.Windows.Forms.NotifyIcon _lab_NotiCenterIcon;
        private DispatcherTimer _lab_NotificationCenterTimer;

        private bool _isNeedUpdate;
        private int _totalBadgeCount;
        //TKC - 10652
        private int _workBoardBadgeCount;
        private readonly IRxReadOnlyProperty<IWorkBoardNotifyCount> _rxWorkBoardNotifyProperty;

        private string _gnbAlarmButtonText;
        private string _gnbAlarmButtonToolTip;
        /// <summary>
        /// 전체 새메시지 알림 설정
        /// </summary>
        private bool _isAlarmOn;
        private readonly ObservableCollection<object> _socketNoticeEmptyMockDefenderList = new ObservableCollection<object>();
        private readonly ObservableCollection<object> _socketNoticesForShieldArray = new ObservableCollection<object>();

        /// <summary>
        /// 추천 컬렉션 Item으로 쓰는 ViewModel들은 IListBasedVM를 상속받아 쓴다.
        /// Pool 컬렉션 초기 구현 시에는 Router를 쓰지 않고, 초기 리스트를 Repo에서 Sync callback 방식으로 초기화 하고, 
        /// 그 이후 item add event는 rx로 처리한다.
        /// </summary>
        private ObservableCollection<IListBasedVM> _suggestMemberCollection;

        private readonly ObservableCollection<RecentKeywordItemVM> _suggestRecentKeywordsCollection;
        private string _searchText;
        private string _initSearchText;
        private bool _isSuggestListPopup;
        private bool _isSuggestRecentKeywordsPopup;

        private string _logoUrl;
        private string _spaceName;
        private readonly ObservableCollection<SwitchableWorkspaceItem> _switchableWorkspaceItems;
        private bool _isSwitchableWorkspacePopup;
        /// <summary>
        /// The popup placement mode and target; the switch-workspace and logo commands take a
        /// UIElement and PlacementMode pair of the same types as a tuple.
        /// </summary>
        private PlacementMode _switchableWorkspacePlacementMode;
        private UIElement _switchableWorkspacePlacementTarget;

        private bool _isLoading;

        /// <summary>
        /// Read by the lock menu's CanExecute: the lock is offered only while a lock PIN is set.
        /// </summary>
        private readonly UserSettings _userSettings; 
        private readonly AppSettings _appSettings;

        /// <summary>
        /// Owns the inner pages; Dispose(bool) releases it.
        /// </summary>
        private readonly MainPageModel _mainPageModel;    //client UI Logic

        private IWorkBoardProvider _workBoardModelProvider;

        /// <summary>
        /// The main window's lock, which the lock menu sets.
        /// </summary>
        private readonly IRxProperty<bool> _rxIsMainWindowLockMode;

        #region Commands
        private ICommand _onMenuClicked_NewMsgAlarmOffCommand;
        private ICommand _onMenuClicked_NewMsgAlarmOff30MinCommand;
        private ICommand _onMenuClicked_NewMsgAlarmOff1HourCommand;
        private ICommand _onMenuClicked_NewMsgAlarmOff2HoursCommand;
        private ICommand _onMenuClicked_NewMsgAlarmOff4HoursCommand;
        private ICommand _onBtnClickedShowSettingCommand;
        private ICommand _onMenuClickedLockMode;
        private ICommand _onMenuClickedLogOutCommand;
        private ICommand _onMenuClickedExitCommand;
        private ICommand _onBtnClickedShowOrganizationCommand;
        private ICommand _onClearSuggestRecentKeywordsCollectionCommand;
        private ICommand _onNavBarExpandChangeCommand;
        private ICommand _onBtnClickedShowVersionInfoCommand;
        private ICommand _onBtnClieckedNetworkDiagnosisCommand;
        private ICommand _movePageCommand;
        private ICommand _focusMainListView;
        private ICommand _openSearchWindowCommand;
        /// <summary>
        /// Takes a conversation id and an owner window as one named tuple argument.
        /// </summary>
        private RelayCommand<(long convId, Window ownerWindow)> _openConversationCommand;
        private RelayCommand<string> _customSchemeCommand;
        private RelayCommand<Tuple<UIElement, PlacementMode>> _switchWorkspaceCommand;
        private RelayCommand<Tuple<UIElement, PlacementMode>> _logoClickCommand;
        private RelayCommand<SwitchableWorkspaceItem> _switchWorkspaceItemCommand;
        private ICommand _exitSelectedConversationCommand;
        private ICommand _newConversationCommand;
        private ICommand _onCurrentPageChangedCommand;

        // NEW BADGE
        private GetRecentAppNoticeInfoUseCase _recentAppNoticeInfoUseCase;
        private GetRecentReleaseHistoryInfoUseCase _recentReleseHistoryInfoUseCase;
        /// <summary>
        /// new DateTime() is DateTime.MinValue, earlier than any real time.
        /// </summary>
        DateTime _lastUpdateNewBadgeInfoTime = new DateTime();

        #endregion Commands
        #endregion Fields

        /// <summary>
        /// The main page of the signed-in user, opening on the member page; the lock menu locks
        /// the main window through its lock property.
        /// </summary>
        public MainVM(IUserProfile userProfile, UserSettings userSettings, IRxProperty<bool> rxIsMainWindowLockMode)
        {
            // The profile goes into the inherited _userProfile field; the parameterless base
            // constructor runs, so UserContext stays null here.
            _userProfile = userProfile;
            _userSettings = userSettings;
            // The same property object that MainWindowVM holds and watches, so setting it here
            // switches the window's page.
            _rxIsMainWindowLockMode = rxIsMainWindowLockMode;
            // The profile also serves as the page model's user context, which it passes on to the
            // conversation page it makes.
            _mainPageModel = new MainPageModel(userProfile);
            // The page model starts at None, so this first move is not skipped and makes the
            // member page right away.
            _mainPageModel.MovePage(MainPageType.Member);
            _notificationItems = new ObservableCollection<NotificationItemModel>();
            _suggestRecentKeywordsCollection = new ObservableCollection<RecentKeywordItemVM>();
            _switchableWorkspaceItems = new ObservableCollection<SwitchableWorkspaceItem>();
        }

        /// <summary>
        /// Exposed so the view can bind to the current inner page and its type.
        /// </summary>
        public MainPageModel MainPageModel => _mainPageModel;

        /// <summary>
        /// Shows the inner page of the type given.
        /// </summary>
        public ICommand MovePageCommand => _movePageCommand ?? (_movePageCommand = new RelayCommand<MainPageType>(pageType => _mainPageModel.MovePage(pageType)));

        /// <summary>
        /// Locks the main window; only a user who has set a lock PIN can, and the menu asks again
        /// when the user has been elsewhere, such as the security setting page.
        /// </summary>
        public ICommand OnMenuClickedLockMode => _onMenuClickedLockMode ?? (_onMenuClickedLockMode = new GalaSoft.MvvmLight.CommandWpf.RelayCommand(
            () => _rxIsMainWindowLockMode.Value = true,
            () => !string.IsNullOrEmpty(_userSettings.LockModePincode)));

        /// <summary>
        /// Opens the setting window over the main window.
        /// </summary>
        public ICommand OnBtnClickedShowSettingCommand => _onBtnClickedShowSettingCommand ?? (_onBtnClickedShowSettingCommand = new RelayCommand(
            () => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateSettingWindow(_userProfile))));

        /// <summary>
        /// Opens the member picker, which starts a conversation with the members picked.
        /// </summary>
        public ICommand NewConversationCommand => _newConversationCommand ?? (_newConversationCommand = new RelayCommand(
            () => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateSelectMemberPicker(_userProfile, null))));

        /// <summary>
        /// Ends the whole application, not only the main window.
        /// </summary>
        public ICommand OnMenuClickedExitCommand => _onMenuClickedExitCommand ?? (_onMenuClickedExitCommand = new RelayCommand(() => Application.Current.Shutdown()));

        /// <summary>
        /// With disposing true the page model goes first; the base then cancels its token and
        /// releases its disposables. With false both are skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _mainPageModel.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Infinite is 0, so a default AlarmOffType value is Infinite.
        /// </summary>
        private enum AlarmOffType
        {
            Infinite = 0,
            Min_30 = 1,
            Hour_1 = 2,
            Hour_2 = 3,
            Hour_4 = 4,
        }
    }
}
