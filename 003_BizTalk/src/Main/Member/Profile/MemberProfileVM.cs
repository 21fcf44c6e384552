/*
 * Shows one user's profile as a window: their row, the favourite state, the introduction, the
 * other filled-in fields, and commands to edit, chat, toggle the favourite and close. The
 * constructor captures the current synchronization context, builds the row and the favourite
 * toggle, and follows the user's IsFavorite stream. All of these go into one CompositeDisposable.
 * It then attaches to the member directory's MemberChanged event and fills the fields once.
 * OnMemberChanged ignores other users, re-posts itself to the captured context when raised on a
 * thread without a dispatcher context, and rebuilds the field list from the directory record in
 * ProfileEditFieldInfo.All order. Dispose detaches from the directory, then disposes everything
 * held.
 */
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
using System;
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
    public class MemberProfileVM : BaseWindowViewModel
    {
        private DispatcherTimer _dispatcherIPTTimer;
        private ProfileCategoryModel _telsIPTsCateogryModel;
        /// <summary>
        /// The logger is named after the window type, not this view model.
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(typeof(MemberProfileWindow));
        private bool _isOrganizationEnabled;

        /// <summary>
        /// Holds the row, the favourite toggle target and the IsFavorite subscription, all disposed
        /// together in Dispose.
        /// </summary>
        private readonly CompositeDisposable _disposablesForCleanup;

        private readonly IProfileVisibilityModel _profileVisibilityModel;
        /// <summary>
        /// The shown user's model. Its Id decides which directory changes matter and whether the
        /// edit command can run.
        /// </summary>
        private readonly IRxUserModel _rxUserModel;
        private readonly UserVM _itemVM;

        private bool _isActivatedExternalConversations;
        private readonly bool _isEnabledExternalSpaceFriend;
        private bool _isShowFavoriteToggle;
        private LoadingStatus _loadingStatus;
        private IProfileModel _profileModel;
        private ISpaceModel _spaceModel;
        private bool _isOurSpace;
        private bool _isExternalNoFriend;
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
        /// <summary>
        /// Cleared and refilled in place, never replaced, so the view's binding to this instance
        /// sees every rebuild.
        /// </summary>
        private ObservableCollection<ProfileCategoryModel> _detailProfileCollection;
        private bool _isVisible_DetailProfileCollection;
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
        private RelayCommand<Window> _toggleFavoriteStateCommand;
        #endregion

        #endregion

        #region UserActionTargets
        /// <summary>
        /// Created in the constructor over the shown user's model. The toggle command runs it.
        /// </summary>
        private DefaultUserActionTarget_ToggleFavorite _userActionTarget_ToggleFavorite;
        #endregion

        private readonly BizTalk.Core.Profile.Context.User.IUserContext _userContext;

        /// <summary>
        /// The thread the window was made on, where the directory's changes are shown.
        /// </summary>
        private readonly DispatcherSynchronizationContext _uiContext;

        /// <summary>
        /// The profile of the user as the signed-in user of the context sees it; it follows the
        /// member directory.
        /// </summary>
        public MemberProfileVM(BizTalk.Core.Profile.Context.User.IUserContext userContext, long userId)
        {
            _userContext = userContext;
            // The `as` cast yields null when the current context is not a dispatcher context. In
            // that case OnMemberChanged never re-posts and runs on whichever thread raises the
            // event.
            _uiContext = System.Threading.SynchronizationContext.Current as DispatcherSynchronizationContext;
            // Created before the first AddTo below uses it.
            _disposablesForCleanup = new CompositeDisposable();
            _rxUserModel = userContext.UserModelProvider.GetUserModel(userId);
            // The row's policy sets only the working-time rule. AddTo ties the row's disposal to
            // _disposablesForCleanup.
            _itemVM = new UserVM(userContext, userId, new BizTalk.Main.Member.Collection.CollectionItem.User.UserVMPolicyPrototype
            {
                WorkTimeTextRule = BizTalk.Main.Member.Collection.CollectionItem.User.RxRule.WorkTimeTextRuleFactory.Create(),
            }).AddTo(_disposablesForCleanup);
            // Must exist before OnMemberChanged first runs, because that run clears and fills it.
            _detailProfileCollection = new ObservableCollection<ProfileCategoryModel>();
            _userActionTarget_ToggleFavorite = new DefaultUserActionTarget_ToggleFavorite(_rxUserModel, new RxProperty<bool>(true), null, null).AddTo(_disposablesForCleanup);
            // Each value from the model's stream goes through the private setter, so the view's
            // favourite state follows the model.
            _rxUserModel.RxIsFavorite.Subscribe(isFavorite => IsFavorite = isFavorite).AddTo(_disposablesForCleanup);
            // Attached before the first run, so a change raised between the two steps is still
            // handled.
            global::SignIn.MemberDirectoryService.Instance.MemberChanged += OnMemberChanged;
            // Fills the introduction and the fields right away instead of waiting for a change.
            OnMemberChanged(userId);
        }

        /// <summary>
        /// The user's row: the name, the departments and the working hours.
        /// </summary>
        public UserVM ItemVM => _itemVM;
        /// <summary>
        /// The filled-in fields, one group each, in the order of ProfileEditFieldInfo.All.
        /// </summary>
        public ObservableCollection<ProfileCategoryModel> DetailProfileCollection => _detailProfileCollection;

        /// <summary>
        /// Null when the profile holds no introduction.
        /// </summary>
        public string Introduction
        {
            get => _introduction;
            private set => SetProperty(ref _introduction, value);
        }

        /// <summary>
        /// Written only by the IsFavorite subscription; SetProperty raises the notice.
        /// </summary>
        public bool IsFavorite
        {
            get => _isFavorite;
            private set => SetProperty(ref _isFavorite, value);
        }

        /// <summary>
        /// Only the signed-in user's own profile is edited. The edit window is owned by the owner
        /// of the profile window, which closes as soon as it is left.
        /// </summary>
        public ICommand OnEditCommand => _onEditCommand ?? (_onEditCommand = new RelayCommand<Window>(window => BizTalk.GlobalApp.WindowSystem.ShowDialog(new BizTalk.Main.WindowParam
        {
            WindowType = BizTalk.Main.WindowType.ProfileEditWindow,
            Owner = (window as BizTalk.Main.IWindow)?.Param.Owner,
            OptionalParam = _userContext,
        }), window => _rxUserModel.Id == _userContext.UserId));

        /// <summary>
        /// Hands the window and a mouse input type to the toggle target, which changes the
        /// favourite. The new state comes back through RxIsFavorite.
        /// </summary>
        public ICommand ToggleFavoriteStateCommand => _toggleFavoriteStateCommand ?? (_toggleFavoriteStateCommand = new RelayCommand<Window>(window =>
            _userActionTarget_ToggleFavorite.Execute(new UserInputInfo(window, UserInputType.Mouse))));

        /// <summary>
        /// Sends an OpenConversationMessage through the MvvmLight default Messenger. Whatever is
        /// registered for that message type opens the conversation; this view model does not open
        /// it itself.
        /// </summary>
        public ICommand OnChatOneOnOneCommand => _onChatOneOnOneCommand ?? (_onChatOneOnOneCommand = new RelayCommand<Window>(window =>
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.OpenConversationMessage(_userContext, _rxUserModel.Id, window))));

        /// <summary>
        /// Closes the windows through the base class's CloseWindows.
        /// </summary>
        public ICommand OnCloseCommand => _onCloseCommand ?? (_onCloseCommand = new RelayCommand(CloseWindows));

        /// <summary>
        /// The fields the user wrote, each under the name of its field, shown on the window's
        /// thread.
        /// </summary>
        private void OnMemberChanged(long userId)
        {
            // The directory raises the event for every member; only the shown user's changes
            // matter here.
            if (userId != _rxUserModel.Id)
                return;
            // Re-posts only when a context was captured and the current thread has no dispatcher
            // context.
            if (_uiContext != null && !(System.Threading.SynchronizationContext.Current is DispatcherSynchronizationContext))
            {
                // Post is asynchronous, so the handler returns at once. The rerun gets the same
                // userId, so it passes the filter above.
                _uiContext.Post(_ => OnMemberChanged(userId), null);
                // Stops the body from also running on the raising thread.
                return;
            }

            // The profile maps field-type names to the texts the user wrote.
            var profile = global::SignIn.MemberDirectoryService.Instance.GetMember(userId).Profile;
            // Looked up under the enum name, for example "Introduction"; a missing key gives null.
            Introduction = profile.TryGetValue(ProfileEditFieldInfo.Introduction.Type.ToString(), out var introduction) ? introduction : null;
            // Clears first, so a repeated event does not duplicate the groups.
            _detailProfileCollection.Clear();
            // Introduction is skipped because it has its own property, and missing or empty texts
            // are skipped too. Example: for a profile holding Name "A" and an empty Tels, only one
            // group is added, under Name's field name, holding the text "A".
            foreach (var field in ProfileEditFieldInfo.All)
                if (field != ProfileEditFieldInfo.Introduction && profile.TryGetValue(field.Type.ToString(), out var text) && !string.IsNullOrEmpty(text))
                    _detailProfileCollection.Add(new ProfileCategoryModel(field.FieldName, text));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detached first, so no directory change reaches the handler while the rest is
                // disposed.
                global::SignIn.MemberDirectoryService.Instance.MemberChanged -= OnMemberChanged;
                // Disposes the row, the toggle target and the IsFavorite subscription together.
                _disposablesForCleanup.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
