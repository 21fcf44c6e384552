/*
 * Holds the organization window's state as fields: the department tree and the external tree,
 * search and suggestion collections, the popup department lists, the current selections, the
 * network-error page, and the member list shown for the chosen node. The tree sources are typed to
 * ITreeviewItemVM, so department, space, favourite and external nodes can share one tree. The
 * shown member list is typed to IListBasedViewVM, so it can be either the external list or the
 * space list.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.Collection;
using BizTalk.Core.Model.Collection.Department;
using BizTalk.Core.Model.Collection.Department.Interface;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Organization;
using BizTalk.Core.UseCase.Spaces;
using BizTalk.Log;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.Department;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using BizTalk.Strings.MemberNames.Organization;
using BizTalk.Strings.Tooltip.MainTitleBar;
using BizTalk.Windows.UserWindows;
using EpBase.Rx;
using log4net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows.Input;
using BizTalk.Core.Sip;
using BizTalk.Core.Model.Collection.Department.Client;
using BizTalk.Core.Model.NetworkErrorPageInfo;
using System.Windows;
using BizTalk.Core.Model.DataStore;

namespace BizTalk.Main.Member.Organization
{
    public class OrganizationVM : BaseWindowViewModel
    {
        private bool _bLoaded;
        private bool _isRefresh = false;
        private bool _pageview_suggest = false;
        private TalkGetDepartmentQueryableSpacesUseCase _getDepartmentQueryableSpacesUseCase;
        private TalkGetQueryableSpacesUseCase _getQueryableSpacesUseCase;

        /// <summary>
        /// Each space is paired with its SpaceListMode flags. Because the enum is [Flags], a space
        /// listed both ways carries Org | Space, value 3.
        /// </summary>
        private List<(ISpaceModel, SpaceListMode)> _spaces;

        private readonly IInteractiveUserVMHandlerBuilder _interactiveMeBuilder;
        private readonly IInteractiveUserVMHandlerBuilder _interactiveOtherBuilder;

        private readonly FavoriteUserDecoratorFactory _favoriteUserFactory;
        private readonly InteractiveUserVMFactory _suggestInteractiveFactory;

        private readonly IRxReadOnlyProperty<string> _searchWatermarkTextProperty;

        private RxProperty<string> _searchTextProperty;
        private readonly RxProperty<bool> _openSearchBoxFocus;
        /// <summary>
        /// The external tree's nodes; any ITreeviewItemVM can be placed here.
        /// </summary>
        private ObservableCollection<ITreeviewItemVM> _externalTreeviewSource;
        /// <summary>
        /// The main tree's nodes, typed to the interface so that node kinds can be mixed.
        /// </summary>
        private ObservableCollection<ITreeviewItemVM> _treeviewSource;
        /// <summary>
        /// Department rows found by the search, as DeptVM items.
        /// </summary>
        private readonly ObservableCollection<DeptVM> _searchedMemberCollection;
        private readonly ObservableCollection<DeptVM> _suggestedMemberCollection;
        private ObservableCollection<DeptVM> _deptListCollectionForPopup;
        private ObservableCollection<IListBasedVM> _suggestMemberCollection;

        private string _displayName;

        /// <summary>
        /// The selected tree node; it can be any of the node kinds.
        /// </summary>
        private ITreeviewItemVM _treeViewSelectedItemVM;

        private DeptVM _myListSelectedItem;

        private bool _isDeptListPopup;
        private bool _isSuggestListPopup;

        private bool _isMyDeptListChecked;
        private bool _isFavoriteDeptListChecked;

        #region NetworkErrorState
        /// <summary>
        /// The page shown in place of the content when a request fails.
        /// </summary>
        private NetworkErrorPageVM _networkErrorPageVM;
        #endregion

        private bool _isMemberListLoadComplete;
        private ObservableCollection<IListBasedVM> _collection;
        /// <summary>
        /// External member list built around the window's collection; readonly, so only a
        /// constructor sets it.
        /// </summary>
        private readonly ExternalUserListVM _externalListViewVM;
        /// <summary>
        /// Space member list, kept for the window's lifetime like the external one.
        /// </summary>
        private readonly SpaceUserListVM _spaceListViewVM;
        /// <summary>
        /// The list currently shown. Both ExternalUserListVM and SpaceUserListVM implement
        /// IListBasedViewVM, so this field can hold either.
        /// </summary>
        private IListBasedViewVM _listViewVM;

        private AppSettings _appSettings;
        /// <summary>
        /// Nullable, so null marks the state where no department ID is set.
        /// </summary>
        private long? _myDeptId;
        private IDepartmentModelProvider _departmentModelProvider;


        #region BindingCommands
        private ICommand _onBtnClickedNavigateCommand;
        private ICommand _onPopupMyDeptListCommand;
        private ICommand _onPopupFavoriteDeptListCommand;
        private ICommand _onDeptListItemClickedCommand;
        private ICommand _onCreateConversationCurrentMembers;
        #endregion
    }
}
