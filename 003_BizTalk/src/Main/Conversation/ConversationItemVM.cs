/*
 * View model of one row in the conversation list. A row built with a conversation model follows
 * that model's unread count through a subscription held in a CompositeDisposable, and takes its
 * type and title once from the service's entity. The list sets the last message text directly.
 * While the row is virtualized away, Virtualizing_Unload ends its subscriptions.
 */
using System;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Emoticon;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Model.ProfileImage;
using BizTalk.MVVM;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Conversation
{
    public class ConversationItemVM : BaseViewModel, IVirtualizingViewModel
    {
        private readonly CompositeDisposable _compositeDisposable;
        private bool _isDisposed;
        private IConversationModel _myConversationModel;
        private IProfileImageCacheItem _conversationProfile;
        private ImageSource _profileBitmapImage;
        protected IRxUserModel _rxUserModel_DirectChatUser;
        private bool _isOnVacation;
        private long _convId_Pending_GetMyConversationSettings;
        private BizTalk.Model.ConversationSettings _myConversationSettings;
        private ConversationBadgeModel _badgeInfo;
        private string _lastMessageText;
        private IEmoticonThumbnailResource _lastMessageEmoticonThumbnail;
        private bool _isLastMessageEmoticon;
        private string _displayName;
        private int? _userCount;
        private int? _sentTime;
        private ConversationType _type;
        private bool _isInoperative;
        private long _lastReadMessageId;
        private long _lastDisplayMessageId;
        private int _unreadCount;
        /// <summary>
        /// Starts false: a new row is not selected.
        /// </summary>
        private readonly RxProperty<bool> _rxIsSelected;
        private int _mentionCount;
        private readonly bool _isPinnedShow;
        private long? _spaceId;
        private RelayCommand<Tuple<Window, string>> _onProfilePicsClickCommand;
        private bool _canExecute_ProfileImageClickCommand;
        protected ICommand _onItemDoubleClickedCommand;

        /// <summary>
        /// Creates the disposables and the selection property even with no data, so members that
        /// use them find them non-null.
        /// </summary>
        public ConversationItemVM()
        {
            _compositeDisposable = new CompositeDisposable();
            _rxIsSelected = new RxProperty<bool>(false);
        }

        /// <summary>
        /// The row of a conversation of the signed-in user of userContext, as the service lists it.
        /// </summary>
        public ConversationItemVM(IUserContext userContext, IConversationEntity convEntity) : base(userContext)
        {
            _compositeDisposable = new CompositeDisposable();
            _rxIsSelected = new RxProperty<bool>(false);
            // Type and title are copied once from the entity and are not updated later.
            _type = convEntity.Type;
            // A row built this way has no model, so ConversationId reads 0 and UnreadCount stays
            // 0.
            _displayName = convEntity.Title;
        }

        /// <summary>
        /// The row of a conversation of the list page, whose unread count follows the model.
        /// </summary>
        public ConversationItemVM(IUserContext userContext, IConversationEntity convEntity, IConversationModel conversationModel) : this(userContext, convEntity)
        {
            _myConversationModel = conversationModel;
            // SetProperty raises UnreadCount only when the pushed count differs from the current
            // one.
            _compositeDisposable.Add(conversationModel.RxUnreadCount.Subscribe(count => SetProperty(ref _unreadCount, count, nameof(UnreadCount))));
        }

        public ConversationType Type => _type;
        public IConversationModel ConversationModel => _myConversationModel;
        /// <summary>
        /// 0 for a row built without a model.
        /// </summary>
        public long ConversationId => _myConversationModel?.Id ?? 0;
        public int UnreadCount => _unreadCount;

        public string DisplayName => _displayName;

        /// <summary>
        /// The text of the conversation's last message; null for none.
        /// </summary>
        public string LastMessageText
        {
            get => _lastMessageText;
            set => SetProperty(ref _lastMessageText, value);
        }

        /// <summary>
        /// Stops following the conversation while the row is not shown.
        /// </summary>
        public virtual void Virtualizing_Unload()
        {
            // Clear disposes the subscriptions and empties the composite but keeps it usable,
            // unlike Dispose; until something subscribes again, the unread count no longer follows
            // the model.
            _compositeDisposable?.Clear();
        }
    }
}
