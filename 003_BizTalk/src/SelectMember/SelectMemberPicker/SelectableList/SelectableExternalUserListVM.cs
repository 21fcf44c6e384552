/*
 * Feeds a MemberListCollectionVM given by the caller with external users. Before each first-page
 * load it installs its own GetExternalUserListAsyncMethod as the collection's loader. InitialLoad
 * builds a ProfileLink from the current profile's business-card URL, then turns loading on. The
 * collection's HasPickableSelected flag drives the search prompt and the select-all checkbox,
 * through subscriptions tied to Disposables. Typing or submitting a search reloads from the first
 * page.
 */
using BizTalk.Helper.ExternalSpace;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem.ExternalPickItem;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Search;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;
using EpBase.Rx;
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    public partial class SelectableExternalUserListVM : BaseViewModel, IListViewVM<IListItemPick>, ISelectableListViewVM
    {
        #region Field

        private readonly MemberListCollectionVM<IListItemPick> _externalListCollection;
        private readonly GetExternalUserListAsyncMethod _getExternalUserListAsyncMethod;
        private readonly IObservable<bool> _isExternalActivatedObservable;
        private ProfileLink _profileLink;

        #endregion

        #region Property

        /// <summary>
        /// Same object as the explicit interface property below, kept as MemberListCollectionVM so
        /// bindings can reach its concrete members.
        /// </summary>
        public MemberListCollectionVM<IListItemPick> MemberListCollection { get { return _externalListCollection; } }

        ObservableItemCollection<IListItemPick> IListViewVM<IListItemPick>.MemberListCollection => _externalListCollection;

        public IRxReadOnlyProperty<string> AugmentedSearchTextBoxPrompt { get; }

        public IRxProperty<bool> CheckboxSelectAllEnabled { get; }

        /// <summary>
        /// Write-only way in that sets CheckboxSelectAllEnabled directly, the same property the
        /// HasPickableSelected stream feeds, so whichever writes last wins.
        /// </summary>
        public bool SetCheckboxSelectAllEnabled
        {
            set { CheckboxSelectAllEnabled.Value = value; }
        }

        public ICommand OnProfileLinkCommand
        {
            get { return _onProfileLinkCommand; }
        }

        public bool ToggleSelectAllCommandExecutable => true;
        #endregion

        #region Constructor
        public SelectableExternalUserListVM(MemberListCollectionVM<IListItemPick> collectionVM)
        {
            _externalListCollection = collectionVM;

            _getExternalUserListAsyncMethod = new GetExternalUserListAsyncMethod(this);

            _isExternalActivatedObservable =
                _externalListCollection
                .ObservableForProperty(vm => vm.HasPickableSelected)
                .Select(_ => _.Value);

            // True selects the prompt shown while an item is selected, false the default one;
            // change events are raised on the current thread, and the subscription ends when
            // Disposables is disposed.
            AugmentedSearchTextBoxPrompt =
            _isExternalActivatedObservable
            .Select(_ => _ ? Kerr.BizTalk.UC_Member_SelectablePicker_ExternalMember_PromptMessageWhenItemSelected
                        : Kerr.BizTalk.UC_Member_SelectablePicker_ExternalMember_PromptMessageDefault)
            .ToReadOnlyReactivePropertySlim(eventScheduler: Scheduler.CurrentThread)
            .AddTo(Disposables);

            // The select-all checkbox is enabled exactly while the collection reports a pickable
            // item selected.
            CheckboxSelectAllEnabled =
                _isExternalActivatedObservable
                .ToReactivePropertySlim(eventScheduler: Scheduler.CurrentThread)
                .AddTo(Disposables);

        }

        #endregion
        public void InitialLoad(long id)
        {
            // Runs before loading starts, so a failure reading the profile link stops the load as
            // well.
            Load_ProfileLink();
            ToggleReceiveMore(true);
        }

        private void Load_ProfileLink()
        {
            // Splits the business-card URL on semicolons, for example "a;b;c" gives three parts
            // for ProfileLink; a null URL throws here.
            string[] profileLink = App.Profile.BusinessCardURL.Split(';');
            _profileLink = new ProfileLink(profileLink);
        }

        #region ToggleReceiveMore()
        private ICommand _onProfileLinkCommand;

        /// <summary>
        /// On, the shared collection pages the external users from the first page; off, it keeps
        /// the rows it has and asks for no more.
        /// </summary>
        private void ToggleReceiveMore(bool isReceiveMore)
        {
            if (isReceiveMore)
            {
                // The loader is installed before LoadFirstAsync so the first page comes from the
                // external-user loader, not from whichever loader the collection held before.
                _externalListCollection.UserListAsyncMethod = _getExternalUserListAsyncMethod;
                _externalListCollection.LoadFirstAsync();
            }
            else
                _externalListCollection.StopLoadMore();
        }
        #endregion

        #region SearchTextChangecommand

        public void SearchTextChanged(object arg)
        {
            // The argument must be an AugmentedSearchTextBoxSearchArgs: any other object, or null,
            // leaves args null and the switch throws NullReferenceException.
            var args = arg as AugmentedSearchTextBoxSearchArgs;

            switch (args.ArgsEventType)
            {
                // Typing and submitting both restart paging from the first page; any other event
                // type changes nothing.
                case SearchEventType.TextChanged:
                    _externalListCollection.LoadFirstAsync();
                    break;

                case SearchEventType.Search:
                    _externalListCollection.LoadFirstAsync();
                    break;

            }
        }
        #endregion

        #region SelectAllCommand
        public void ToggleSelectAll()
        {
            _externalListCollection.ToggleSelected();
        }


        #endregion
    }
}
