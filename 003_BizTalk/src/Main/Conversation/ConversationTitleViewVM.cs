/*
 * Backs the title row of a conversation window with bindable state: background color, badge, a
 * profile image model, window title, member info, and the visibility and on/off state of its
 * member info and notification button. The context menu comes from a reactive builder rather than
 * a fixed list. Member list, notification, lock memo and member menu actions sit behind lazily
 * held commands.
 */
using BizTalk.Common.Message;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Contact;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.ContextMenuBuilder;
using BizTalk.Main.Member;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Contents;
using BizTalk.Main.Profil;
using BizTalk.MVVM;
using BizTalk.Setting;
using BizTalk.UseCase.Conversation;
using BizTalk.Util.Constant;
using BizTalk.Util.Tiara;
using EpBase.Logger;
using EpBase.Rx;
using EpBase.Util;
using EpWpfBase.ContextMenuFactory;
using EpWpfBase.DataBinding.CustomAttributeSet;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
// EpBase
using static EpBase.Platform.ServiceLocator;



namespace BizTalk.Main.Conversation
{
    /// <summary> Class of Title </summary>
    public class ConversationTitleViewVM : BaseViewModel
    {
        // 상황에 따른 Context 메뉴의 변경을 위해...
        readonly IRxReadOnlyProperty<IContextMenuBuilder> _rxContextMenuBuilder;

        #region Bindable Props

        string _backgroundColor;
        ConversationBadgeModel _badgeInfo;

        /// <summary>
        /// A separate view model for the title's image, held for this view model's life.
        /// </summary>
        readonly ConversationProfileImageModel _conversationProfileImageModel;

        string _windowTitle;
        string _memberInfo;

        bool _isVisibleMemberInfo;
        bool _isVisibleNotificationButton;
        bool _isNotificationOff;

        /// <summary>
        /// One reactive value that enables or disables the title buttons together.
        /// </summary>
        readonly IRxReadOnlyProperty<bool> _rxIsEnabledTitleButtons;


        #endregion

        ObservableCollection<object> _conversationListTitleGroupMenuCollection;
        /// <summary>
        /// Carries each request to open or close the member list popup as a bool.
        /// </summary>
        readonly Subject<bool> _subjectOpenMemberListPopup = new Subject<bool>();
        RxCommand _openMemberListPopupCommand;
        RxCommand<object> _onNotificationOnOffCommand;
        RxCommand<object> _onOpenLockMemoDetailCommand;
        RxCommand<object> _onOpenLockMemoProfileCommand;
        RxCommand _onMemberContextMenuOpenedCommand;

    }
}
