/*
 * Holds the tab list of external users. A paging source fetches external user ids from the member
 * directory and feeds a MemberListCollectionVM, whose rows an InteractiveUserVMFactory makes. Both
 * are disposed with this view model. The first page is asked for as soon as the view model is
 * built, so the list fills without the view calling anything.
 */
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows;
using BizTalk.MVVM;
using BizTalk.Connectivity.Util;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Global;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Repository.NetAccess.Member;
using BizTalk.Core.Rx.Model;
using BizTalk.Core.Util.Disposable;
using BizTalk.Core.Util.NetworkMonitoring;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Main.Util.Controller.EventNotification.Member;
using BizTalk.Resources.Controls;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using EpBase.Util;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using ObnenixCorp.QUILL.Common.Types;

namespace BizTalk.Main.Member.AllList
{
    public class ExternalMemberListVM : BaseViewModel
    {
        #region Fields

        private bool _bLoaded;

        private readonly MemberListCollectionVM<IInteractiveUserVM> _externalMemberListCollection;
        private readonly GetExternalUserListAsyncMethod _getExternalUserListAsyncMethod;
        private ObservableCollection<IInteractiveUserVM> _memberListCollection;
        private NetworkErrorPageVM _networkErrorPageVM;

        private readonly IRxReadOnlyProperty<string> _rxKeyword;
        private readonly IRxReadOnlyProperty<bool> _isSearching;

        #endregion

        /// <summary>
        /// The external users of the signed-in user, from the first page on.
        /// </summary>
        public ExternalMemberListVM(IUserContext userContext)
        {
            // The source adds itself to this view model's Disposables, so it needs no AddTo here.
            _getExternalUserListAsyncMethod = new GetExternalUserListAsyncMethod(this);
            _externalMemberListCollection = new MemberListCollectionVM<IInteractiveUserVM>(userContext,
                new InteractiveUserVMFactory(userContext), _getExternalUserListAsyncMethod).AddTo(Disposables);
            // Not awaited, so the constructor returns before the first page arrives and the rows
            // appear as it loads.
            _externalMemberListCollection.LoadFirstAsync();
        }

        /// <summary>
        /// Bound by the view. It grows a page at a time as the list asks for more.
        /// </summary>
        public MemberListCollectionVM<IInteractiveUserVM> MemberListCollection => _externalMemberListCollection;
    }
}
