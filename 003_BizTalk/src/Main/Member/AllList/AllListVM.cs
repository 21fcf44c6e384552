/*
 * Backs the member window. It builds three list view models together, for the workspace members,
 * the external users and the name search, and disposes them with itself. The search list makes its
 * rows with the workspace list's factory, so search rows look and act like workspace rows. Keyword
 * drives IsSearching, which decides whether the search list or the tab lists are shown. Each
 * non-empty keyword starts a new search.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.Connectivity.Util;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Disposable;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Main.Util.Controller.EventNotification.Window;
using BizTalk.Main.Util.Controller.Window.Size;
using BizTalk.MVVM;
using BizTalk.Util;
using EpBase;
using EpBase.Extensions.Windows.Data;
using GalaSoft.MvvmLight.Command;
using EpBase.Rx;

namespace BizTalk.Main.Member.AllList
{
    public class AllListVM : BaseWindowViewModel
    {
        #region Fields

        private int _selectTabIndex;
        private readonly GridMemberListVM _gridMemberListVM;
        private readonly ExternalMemberListVM _externalMemberListVM;
        private readonly SearchMemberListVM _searchMemberListVM;

        private bool _isSearching;
        private string _keyword;

        private ICommand _onInviteSpaceMemberCommand;

        /// <summary>
        /// The user whose workspace the lists show.
        /// </summary>
        private readonly IUserContext _userContext;
        #endregion

        public AllListVM(IUserContext userContext)
        {
            _userContext = userContext;
            // AddTo puts each list in this view model's Disposables, so the lists are disposed
            // along with it.
            _gridMemberListVM = new GridMemberListVM(userContext).AddTo(Disposables);
            _externalMemberListVM = new ExternalMemberListVM(userContext).AddTo(Disposables);
            // Built after the workspace list because it borrows that list's UserVMFactory.
            _searchMemberListVM = new SearchMemberListVM(userContext, _gridMemberListVM.UserVMFactory).AddTo(Disposables);
        }

        public GridMemberListVM GridMemberListVM => _gridMemberListVM;
        public ExternalMemberListVM ExternalMemberListVM => _externalMemberListVM;
        public SearchMemberListVM SearchMemberListVM => _searchMemberListVM;

        /// <summary>
        /// The text of the search box: a text searches the members by name and shows the search
        /// list in place of the tab lists; no text shows the tab lists again.
        /// </summary>
        public string Keyword
        {
            get => _keyword;
            set
            {
                SetProperty(ref _keyword, value);
                // IsSearching has no setter, so its change is raised here by name. For example,
                // typing "dev" sets it true and starts a search. Clearing the box sets it false
                // and starts no search, so the search list keeps its last rows until the next
                // search.
                SetProperty(ref _isSearching, !string.IsNullOrEmpty(value), nameof(IsSearching));
                if (_isSearching)
                    _searchMemberListVM.Search(value);
            }
        }

        public bool IsSearching => _isSearching;

        public int SelectTabIndex
        {
            get => _selectTabIndex;
            set => SetProperty(ref _selectTabIndex, value);
        }

        /// <summary>
        /// The dialog gets the user context as its optional parameter. The command is made on first
        /// read and reused after that.
        /// </summary>
        public ICommand OnInviteSpaceMemberCommand => _onInviteSpaceMemberCommand ?? (_onInviteSpaceMemberCommand =
            new RelayCommand(() => GlobalApp.WindowSystem.ShowDialog(new WindowParam { WindowType = WindowType.InviteSpaceMemberWindow, OptionalParam = _userContext })));
    }
}
