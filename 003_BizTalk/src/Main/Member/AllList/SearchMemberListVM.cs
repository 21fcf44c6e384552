using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using BizTalk.MVVM;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Disposable;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Resources.Controls;
using BizTalk.Util;
using EpBase;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.UseCase.Spaces.InputBoundary;
using BizTalk.Core.UseCase.Spaces.OutputBoundary;
using BizTalk.Main.Member.Util;
using EpBase.Extensions.Rx;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// View model for search results, which uses the same incremental collection as the other tabs,
    /// fed by GetSearchUserListMethod.
    /// </summary>
    public class SearchMemberListVM : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Set after the first load to avoid duplicate loading.
        /// </summary>
        private bool _bLoaded;

        /// <summary>
        /// Builds result items as favourite-aware user view models.
        /// </summary>
        private readonly IInteractiveUserVMFactory _favoriteUserFactory;
        private readonly MemberListCollectionVM<IInteractiveUserVM> _searchMemberListCollection;

        /// <summary>
        /// Holds the current result set; a new search replaces it.
        /// </summary>
        private readonly GetSearchUserListMethod _getSearchUserListMethod;

        private ObservableCollection<IInteractiveUserVM> _memberListCollection;

        private NetworkErrorPageVM _networkErrorPageVM;
        #endregion
    }
}
