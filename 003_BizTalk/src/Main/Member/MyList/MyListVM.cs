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
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Member.MyList
{
    /// <summary>
    /// State for the user's own member list: favorites, own work time and the invite guide.
    /// </summary>
    public class MyListVM : BaseViewModel
    {
        /// <summary>
        /// Set once the first load has run, so repeated Loaded events do not reload the list.
        /// </summary>
        private bool _bLoaded;
        /// <summary>
        /// Cancelled and replaced on cleanup so that pending work started for an earlier load does
        /// not outlive the view.
        /// </summary>
        private CancellationTokenSource _tcsCleanup;

        private readonly InteractiveUserVMFactory _generalInteractiveUserVMFactory;

        private bool _isEmptyFavoriteListImageVisible;

        /// <summary>
        /// One collection instance is kept for the lifetime of the view model, so bindings never
        /// need to be re-pointed.
        /// </summary>
        private readonly ObservableCollection<IListBasedVM> _collection = new ObservableCollection<IListBasedVM>();

        private UserWorkTimeVM _itemVM_MyProfileWorkTime;
        private IRxUserModel _myRxUserModel;

        private bool _bIsInvitableSpaceMember;

        private Thickness _emptyImageTopOffset;

        private bool _bVisibleAdminInviteGuidePopup;
        private IDepartmentModelProvider _departmentModelProvider;

        /// <summary>
        /// Read-only snapshot of favorite user ids; replace the whole list rather than mutating it.
        /// </summary>
        private IReadOnlyList<long> _favoriteUserIds;

        private ICommand _onBtnClickedShowAllListCommand;
        private ICommand _onBtnClickedInviteMemberCommand;
        private ICommand _onCloseGuidePopupCommand;
    }
}
