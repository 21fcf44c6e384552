/*
 * Builds the signed-in user's list page as one observable collection: the user's own row first,
 * their working-hours row second, then one row per favourite user. The constructor takes the
 * current user context, builds the own-row factory and a favourite-row factory that share one
 * policy, adds the two fixed rows, attaches to the member directory's MemberChanged event and runs
 * the handler once so the favourites appear at once. Each later change to the user's own directory
 * record goes through OnMemberChanged, which compares the new favourites with the last list it
 * saw. Dispose detaches from the directory and disposes the interactive rows.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.KwMessage;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Problem;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Conversation;
using BizTalk.Main.Member.RobbyUserActions;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Measurable;
using log4net;
using System.Collections.Generic;
using System.Linq;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using EpBase.Rx;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Member.MyList
{
    public class MyListVM : BaseViewModel
    {
        private bool _bLoaded;
        private CancellationTokenSource _tcsCleanup;

        private readonly InteractiveUserVMFactory _generalInteractiveUserVMFactory;

        /// <summary>
        /// The user whose page it is; the windows the page opens are theirs.
        /// </summary>
        private readonly BizTalk.Core.Profile.Context.User.IUserContext _userContext;

        /// <summary>
        /// Makes the favourite rows, with their favourite buttons and working hours.
        /// </summary>
        private readonly FavoriteUserDecoratorFactory _favoriteUserFactory;

        /// <summary>
        /// Backs IsEmptyFavoriteListImageVisible; it is true exactly when the last favourites list
        /// read had no IDs.
        /// </summary>
        private bool _isEmptyFavoriteListImageVisible;

        /// <summary>
        /// Rows in display order. The view binds to this one instance through Collection, so rows
        /// are added and removed in place and the collection is never replaced.
        /// </summary>
        private readonly ObservableCollection<IListBasedVM> _collection = new ObservableCollection<IListBasedVM>();

        /// <summary>
        /// The signed-in user's working-hours row, built on their model and registered with the
        /// view model's Disposables.
        /// </summary>
        private UserWorkTimeVM _itemVM_MyProfileWorkTime;
        /// <summary>
        /// The signed-in user's model; its Id is the only member ID that OnMemberChanged acts on.
        /// </summary>
        private IRxUserModel _myRxUserModel;

        private bool _bIsInvitableSpaceMember;

        private Thickness _emptyImageTopOffset;

        private bool _bVisibleAdminInviteGuidePopup;
        private IDepartmentModelProvider _departmentModelProvider;

        /// <summary>
        /// The favourites list read on the last OnMemberChanged run, null before the first run. New
        /// IDs are found by comparing against it, so rows that already exist are not rebuilt.
        /// </summary>
        private IReadOnlyList<long> _favoriteUserIds;

        /// <summary>
        /// Each command is built on its first read and cached in its field.
        /// </summary>
        private ICommand _onBtnClickedShowAllListCommand;
        private ICommand _onBtnClickedInviteMemberCommand;
        private ICommand _onCloseGuidePopupCommand;

        /// <summary>
        /// The page of the user who works in the program now: their own row, their working hours,
        /// then their favourite users, which follow the directory.
        /// </summary>
        public MyListVM()
        {
            var userContext = _userContext = BizTalk.Core.Profile.Context.User.UserContext.CurrentContext;
            _generalInteractiveUserVMFactory = new InteractiveUserVMFactory(userContext);
            // One policy carries the favourite-button and working-time rules. Its favourite-button
            // rule also goes to the factory as a separate argument, so both uses share one
            // instance.
            var policy = new UserVMPolicyPrototype
            {
                FavoriteButtonVisibilityRule = new BizTalk.Main.Member.Collection.CollectionItem.User.RxRule.FavoriteButtonVisibilityRuleCommon(),
                WorkTimeTextRule = BizTalk.Main.Member.Collection.CollectionItem.User.RxRule.WorkTimeTextRuleFactory.Create(),
            };
            // Favourite rows open a conversation as their default action and toggle the favourite
            // through GridMemberListVM's shared ToggleFavoriteUserAction.
            _favoriteUserFactory = new FavoriteUserDecoratorFactory(userContext, policy, new BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.DefaultOpenConversationUserAction(),
                policy.FavoriteButtonVisibilityRule, GridMemberListVM.ToggleFavoriteUserAction);
            _myRxUserModel = userContext.UserModelProvider.GetUserModel(userContext.UserId);
            _itemVM_MyProfileWorkTime = new UserWorkTimeVM(_myRxUserModel).AddTo(Disposables);
            // The own row must come first: OnMemberChanged skips the first interactive row when it
            // looks for favourites that were removed.
            _collection.Add(_generalInteractiveUserVMFactory.Create(userContext.UserId));
            _collection.Add(_itemVM_MyProfileWorkTime);
            // The handler is attached before the first run, so a change raised between the two
            // steps is not lost.
            global::SignIn.MemberDirectoryService.Instance.MemberChanged += OnMemberChanged;
            // First run: _favoriteUserIds is still null, so every current favourite gets a row.
            OnMemberChanged(userContext.UserId);
        }

        public ObservableCollection<IListBasedVM> Collection => _collection;
        public UserWorkTimeVM MyProfileWorkTime => _itemVM_MyProfileWorkTime;
        public IReadOnlyList<long> FavoriteUserIds => _favoriteUserIds;

        /// <summary>
        /// Shows the empty-favourites image. SetProperty raises the change notice for the binding.
        /// </summary>
        public bool IsEmptyFavoriteListImageVisible
        {
            get => _isEmptyFavoriteListImageVisible;
            private set => SetProperty(ref _isEmptyFavoriteListImageVisible, value);
        }

        /// <summary>
        /// Opens the all-list window as a dialog. This page's user context goes in as
        /// OptionalParam, so the window works for the same user.
        /// </summary>
        public ICommand OnBtnClickedShowAllListCommand => _onBtnClickedShowAllListCommand ?? (_onBtnClickedShowAllListCommand =
            new GalaSoft.MvvmLight.Command.RelayCommand(() => GlobalApp.WindowSystem.ShowDialog(new WindowParam { WindowType = WindowType.AllListWindow, OptionalParam = _userContext })));

        /// <summary>
        /// Opens the invite window the same way, with the same user context.
        /// </summary>
        public ICommand OnBtnClickedInviteMemberCommand => _onBtnClickedInviteMemberCommand ?? (_onBtnClickedInviteMemberCommand =
            new GalaSoft.MvvmLight.Command.RelayCommand(() => GlobalApp.WindowSystem.ShowDialog(new WindowParam { WindowType = WindowType.InviteSpaceMemberWindow, OptionalParam = _userContext })));

        /// <summary>
        /// The favourite rows follow the user's favourites in the directory: rows of users no
        /// longer favourite go, new ones come after the rows kept.
        /// </summary>
        private void OnMemberChanged(long userId)
        {
            // The directory raises MemberChanged for any member, but only the signed-in user's own
            // record holds the favourites listed here.
            if (userId != _myRxUserModel.Id)
                return;

            var favoriteUserIds = global::SignIn.MemberDirectoryService.Instance.GetMember(userId).Favorites;
            // ToList takes a snapshot first, because removing from an ObservableCollection while
            // enumerating it throws. Skip(1) leaves out the first interactive row, the user's own
            // row, so it is kept even though the user's ID is not among the favourites.
            foreach (var row in _collection.OfType<IInteractiveUserVM>().Skip(1).Where(row => !favoriteUserIds.Contains(row.Id)).ToList())
            {
                _collection.Remove(row);
                // A row is disposed only after it has left the collection, so the view is no
                // longer showing it.
                row.Dispose();
            }
            // Picks the IDs that were not in the previous list. On the first run
            // `_favoriteUserIds?.Contains(id)` is null, and null != true, so every ID is picked.
            // Example: previous [5, 7], now [7, 9]: the row for 5 was removed above, 7 keeps its
            // row, and a row for 9 is appended after it.
            foreach (var favoriteUserId in favoriteUserIds.Where(id => _favoriteUserIds?.Contains(id) != true))
                _collection.Add(_favoriteUserFactory.Create(favoriteUserId));
            _favoriteUserIds = favoriteUserIds;
            // Example: the favourites go from [9] to []; the row for 9 is removed and the empty
            // image shows.
            IsEmptyFavoriteListImageVisible = favoriteUserIds.Count == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching lets the singleton directory release this view model and stops the
                // handler from running after disposal.
                global::SignIn.MemberDirectoryService.Instance.MemberChanged -= OnMemberChanged;
                // Disposes each row that is an IInteractiveUserVM; the rows themselves stay in the
                // collection.
                foreach (var row in _collection.OfType<IInteractiveUserVM>())
                    row.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
