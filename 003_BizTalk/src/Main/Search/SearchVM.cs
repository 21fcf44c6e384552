/*
 * View model of the search window. It owns one sub-model per result tab (all, members,
 * conversations, messages, attachments) plus a conversation item model, and it points the view at
 * one of them through a single base-typed field. Around the search text it manages suggestion
 * popups for members and recent keywords. It also runs member and conversation filters, each with
 * its own text, suggestions and chosen items. A start and end date filter limits which dates each
 * picker offers, and a network error page model is kept alongside.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Const;
using BizTalk.Core.Profile.Context.ReferrerTiara;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Repository.Entity;
using BizTalk.Main.Conversation;
using BizTalk.Main.Member.Collection.CollectionItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Setting;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.MemberAction;
using BizTalk.Main.Search.CollectionItem;
using BizTalk.Main.Search.CollectionItem.Interface;
using BizTalk.Main.Search.Tab.ViewModel;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Utils;
using BizTalk.Resources;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Card.CardMessage.Helper;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.ToolTip;
using BizTalk.Resources.Extentions;
using BizTalk.Resources.Localization;
using BizTalk.Resources.Renewal;
using BizTalk.Resources.Resx.Message;
using BizTalk.Resources.Resx.SEARCH;
using BizTalk.Resources.Util;
using BizTalk.Resources.Util.Converter;
using BizTalk.Resources.WebMediaViewer;
using BizTalk.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using log4net;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Main.Search
{
    public class SearchVM : BaseWindowViewModel
    {
        /// <summary>
        /// Readonly, so the cap on filter items is set once per window.
        /// </summary>
        private readonly int _maxSearchOptionFilterCollectionCount;
        private readonly DateTime _defaultStartDateTime;
        private readonly string _show_default_error_msg;
        private bool _pageview_suggest;
        /// <summary>
        /// Four readonly factories: plain user rows, interactive rows for the member filter, and a
        /// builder plus a factory for suggestion rows.
        /// </summary>
        private readonly UserVMFactory _userFactory;
        private readonly InteractiveUserVMFactory _filterInteractiveFactory;
        private readonly InteractiveUserVMHandlerBuilder _suggestInteractiveBuilder;
        private readonly InteractiveUserVMFactory _suggestInteractiveFactory;
        private SearchAllVM _searchAllVM;
        private SearchMemberVM _searchMemberVM;
        private SearchConversationVM _searchConversationVM;
        private SearchMessageVM _searchMessageVM;
        private SearchAttachmentVM _searchAttachmentVM;
        private SearchConversationItemVM _searchConversationItemVM;
        private NetworkErrorPageVM _networkErrorPageVM;
        private string _initSearchText;
        private string _searchMemberFilterText;
        private string _searchConversationFilterText;
        /// <summary>
        /// Base-typed, so any of the tab models above can be the one shown.
        /// </summary>
        private SearchBaseVM _searchView;
        private string _searchText;
        private ObservableCollection<IUserVM> _searchMemberFilterCollection;
        private ObservableCollection<ConversationItemVM> _searchConversationFilterCollection;
        /// <summary>
        /// Typed as IListBasedVM, so member suggestions can hold any list-based row, such as user
        /// rows or NavigateTabItemVM.
        /// </summary>
        private ObservableCollection<IListBasedVM> _suggestMemberCollection;
        private ObservableCollection<RecentKeywordItemVM> _suggestRecentKeywordsCollection;
        private bool _isSuggestListPopup;
        private bool _isSuggestRecentKeywordsPopup;
        private bool _isMemberFilterSearchVisible;
        private bool _isConversationFilterSearchVisible;
        private bool _isMemberFilterSuggestListPopup;
        private bool _isConversationFilterSuggestListPopup;
        /// <summary>
        /// Each picker has its own allowed range: start dates between this and the next value, and
        /// end dates between the following two.
        /// </summary>
        private DateTime _displayStartDateStart;
        private DateTime _displayStartDateEnd;
        private DateTime _displayEndDateStart;
        private DateTime _displayEndDateEnd;
        /// <summary>
        /// Nullable, so either date can be left unchosen; each has its own clear command below.
        /// </summary>
        private DateTime? _selectedStartDate;

        private DateTime? _selectedEndDate;
        /// <summary>
        /// Plain actions held in fields, for code to run after a filter item is added.
        /// </summary>
        private Action onMemberFilterAddedAction;
        private Action onConversationFilterAddedAction;
        private ICommand _onLoadedCommand;
        private ICommand _onUnloadedCommand;
        private ICommand _onRadCheckedCommand;
        private ICommand _onClearSuggestRecentKeywordsCollectionCommand;
        private ICommand _onBtnClickedAddMemberFilterCommand;
        private ICommand _onBtnClickedAddConversationFilterCommand;
        private ICommand _onClearMemberFilterCollectionItemCommand;
        private ICommand _onClearConversationFilterCollectionItemCommand;
        private ICommand _onClearSelectedStartDateCommand;
        private ICommand _onClearSelectedEndDateCommand;
        private ICommand _onDatePickerClickCommand;
    }
}
