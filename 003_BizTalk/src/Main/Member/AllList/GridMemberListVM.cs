/*
 * Holds the tab list of the signed-in user's workspace members. It builds one policy and one
 * FavoriteUserDecoratorFactory, which gives every row a DefaultOpenConversationUserAction for
 * double clicks and a favourite button. It then feeds the workspace's member ids, paged from the
 * directory, through that factory into a MemberListCollectionVM. The factory is exposed so the
 * search list makes its rows the same way. A favourite click is sent as a ToggleFavoriteMessage on
 * the default messenger.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using BizTalk.MVVM;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Util.Disposable;
using BizTalk.Core.Util.Log;
using BizTalk.Main.Member.Collection.CollectionItem;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Member.Util;
using BizTalk.Main.Util.Controller.Tiara;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Theme.ObnenixTheme;
using BizTalk.Util;
using EpBase;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.UseCase.Spaces;
using BizTalk.Core.UseCase.Spaces.InputBoundary;
using BizTalk.Core.UseCase.Spaces.OutputBoundary;
using BizTalk.Main.Modal;
using BizTalk.Main.Space;
using BizTalk.Main.Space.MenuCollapse;
using BizTalk.Main.Util.Controller.Window;
using BizTalk.Main.Util.Controller.Window.Guide;
using BizTalk.Util.Log.Tiara;
using EpBase.Extensions.Rx;
using EpBase.Rx;

namespace BizTalk.Main.Member.AllList
{
    public class GridMemberListVM : BaseViewModel
    {
        #region Fields

        private bool _bLoaded;

        private readonly FavoriteUserDecoratorFactory _favoriteUserFactory;
        private MemberListCollectionVM<IInteractiveUserVM> _allListCollection;

        private readonly GetSpaceUserListAsyncMethod _getSpaceUserListAsyncMethod;

        private ObservableCollection<IInteractiveUserVM> _memberListCollection;

        private SpaceItemVM _selectedSpaceItem;
        private ObservableCollection<SpaceItemVM> _spaceDecoItemList;

        private NetworkErrorPageVM _networkErrorPageVM;

        private TalkGetQueryableSpacesUseCase _getQueryableSpacesUseCase;
        #endregion

        /// <summary>
        /// The members of the signed-in user's workspace, with their favourite buttons, from the
        /// first page on.
        /// </summary>
        public GridMemberListVM(IUserContext userContext)
        {
            // The policy starts from the common rules and adds a favourite-button rule and a
            // work-time rule for these rows.
            var policy = new UserVMPolicyPrototype
            {
                FavoriteButtonVisibilityRule = new Collection.CollectionItem.User.RxRule.FavoriteButtonVisibilityRuleCommon(),
                WorkTimeTextRule = Collection.CollectionItem.User.RxRule.WorkTimeTextRuleFactory.Create(),
            };
            // The same visibility rule is used twice: once in the policy and once as the factory's
            // rule for the favourite button.
            _favoriteUserFactory = new FavoriteUserDecoratorFactory(userContext, policy, new Collection.CollectionItem.User.UserAction.DefaultOpenConversationUserAction(),
                policy.FavoriteButtonVisibilityRule, ToggleFavoriteUserAction);
            // The workspace is the user context's SpaceId. Setting it rewinds the source so paging
            // starts at the first page.
            _getSpaceUserListAsyncMethod = new GetSpaceUserListAsyncMethod(this) { SpaceId = userContext.SpaceId };
            _allListCollection = new MemberListCollectionVM<IInteractiveUserVM>(userContext, _favoriteUserFactory, _getSpaceUserListAsyncMethod).AddTo(Disposables);
            // Not awaited, so the first page loads after the constructor returns.
            _allListCollection.LoadFirstAsync();
        }

        public MemberListCollectionVM<IInteractiveUserVM> MemberListCollection => _allListCollection;

        /// <summary>
        /// Makes the member rows, with their favourite buttons.
        /// </summary>
        public IInteractiveUserVMFactory UserVMFactory => _favoriteUserFactory;

        /// <summary>
        /// A row's favourite button asks for its user's favourite to be turned on or off.
        /// </summary>
        internal static IUserInputHandler ToggleFavoriteUserAction { get; } = new Collection.CollectionItem.User.UserAction.GenericUserAction(
            (info, user) => Messenger.Default.Send(new Collection.CollectionItem.User.UserAction.ToggleFavoriteMessage(user.UserContext, user.Id, info.SourceWindow, null, null)),
            System.Reactive.Linq.Observable.Return(true));
    }
}
