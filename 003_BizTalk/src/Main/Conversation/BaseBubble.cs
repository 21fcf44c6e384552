/*
 * Base of the view model for one message bubble in a conversation. The constructor takes the
 * message entity and the signed-in user's context, fixes the bubble's identity (conversation,
 * message and sender), and decides from the sender id whether the bubble is the user's own. It
 * also copies the message's reactions into an observable dictionary the view can bind. Bindable
 * flags such as NeedAnimation and the unread-thread mark go through ObservableObject.Set, which
 * raises PropertyChanged only on a change. Cleanup releases the bubble's subscriptions first and
 * then asks each block to release its own.
 */
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;
using BizTalk.Resources.Controls.Toast;
using EpBase.Rx;
using EpWpfBase.Controls;
using EpWpfBase.Models.ScrollTimeModel.Interface;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
    public abstract class BaseBubble : ObservableObject, IScrollTimeModel, IMessageBubble
    {
        private ILog _log;
        private IToastConfig _toastConfig = default;
        private string _senderDisplayName = default;
        private bool? _isSenderBot = default;
        private bool _isDecryptFailed = default;
        private bool _isDeleted = default;
        private bool _isContextMenuOpen = default;
        private bool _needAnimation = default;
        private bool _hasTail = default;
        private bool _isUnreadThreadView = default;

        private ObservableDictionary<string, List<long>> _reactions = default;
        private readonly IUserContext _userContext = default;
        private readonly IUserProfile _userProfile = default;
        private readonly IRxUserModel _rxUserModel_Sender = default;
        private readonly long _conversationId = default;
        private readonly string _sender = default;
        private readonly long _chatTypeId = default;
        private readonly long _msgId = default;
        private string _unreadCount = default;
        private long? _unreadTargetBlockID = default;
        /// <summary>
        /// Normal is kept only by the parameterless constructor; the constructor that takes a
        /// message always picks Me or You.
        /// </summary>
        private MessageDirection _messageDirection = MessageDirection.Normal;
        private MessageType _messageType = MessageType.Unknown;
        private MessageBundleState _messageGroupState = default;
        private DateTime _timeStamp = default;

        private ObservableCollection<IMessageBlock> _blocks;
        private readonly DateTime _sentTime;
        private MenuItemType _messageMenuType = MenuItemType.NotFound;
        private ObservableCollection<object> _messageMenuContextCollection = default;
        private ObservableCollection<object> _emoticonMenuContextCollection = default;
        private ObservableCollection<object> _linkScrapMenuContextCollection = default;
        private IRxReadOnlyProperty<bool> _rxIsWork = default;
        private IRxReadOnlyProperty<bool> _rxIsText = default;
        private readonly CompositeDisposable _compositeDisposable = default;
        private readonly CompositeDisposable _cdMessageMenuContext = default;

        private ICommand _emojiReactionCommand;
        private ICommand _onMenuOpenCreateTaskWindowCommand;
        private ICommand _onMenuMessageNoticeCommand;
        private ICommand _onMenuMessageCopyCommand;
        private ICommand _onMenuOpenFolderMessageCommand;
        private ICommand _onMenuReplyMessageCommand;
        private ICommand _onMenuForwardMessageCommand;
        private ICommand _onMenuForwardMeCommand;
        private ICommand _onMenuTranslateMessageCommand;
        private ICommand _onMessageDeleteCommand;
        private ICommand _onCancelEmojiReactionCommand;
        private ICommand _onMenuOpenEmojiReactionWindowCommand;
        private RelayCommand _onMessageContextMenuOpenedCommand;
        private RelayCommand _onEmoticonContextMenuOpenedCommand;
        private RelayCommand _onLinkScrapContextMenuOpenedCommand;
        private ICommand _onNotImplementedCommand;
        private ICommand _onClickUnreadReadAndTimeButtonCommand;

        /// <summary>
        /// Leaves every field at its default: no user context, message id 0, null reactions and
        /// blocks, and a Normal direction.
        /// </summary>
        protected BaseBubble()
        {
        }

        /// <summary>
        /// The user whose conversation shows the bubble.
        /// </summary>
        public IUserContext UserContext => _userContext;

        /// <summary>
        /// The bubble of a message, on the signed-in user's side when the user wrote it.
        /// </summary>
        protected BaseBubble(IUserContext userContext, Core.Model.Entity.Interface.IMessageEntity message)
        {
            _userContext = userContext;
            _conversationId = message.ConversationId;
            _msgId = message.Id;
            // Only a MessageEntity carries a nickname; any other IMessageEntity leaves Sender
            // null.
            _sender = (message as Core.Model.Entity.MessageEntity)?.SenderNickname;
            // With no UserModelProvider the sender model is null, so SenderId reads 0 and
            // SenderRxUserModel reads null.
            _rxUserModel_Sender = userContext.UserModelProvider?.GetUserModel(message.SenderId);
            // The ids are compared, not the names. A message whose SenderId equals the context's
            // UserId is drawn as the user's own (Me), and every other message as You.
            _messageDirection = message.SenderId == userContext.UserId ? MessageDirection.Me : MessageDirection.You;
            // The dictionary is created before the copy, so Reactions is never null for a bubble
            // built from a message, even one that has no reactions or is not a MessageEntity.
            _reactions = new ObservableDictionary<string, List<long>>();
            // Each key is set through the indexer. When the message has no reaction map, the loop
            // runs over an empty dictionary and adds nothing.
            foreach (var reaction in (message as Core.Model.Entity.MessageEntity)?.Reactions ?? new Dictionary<string, List<long>>())
                _reactions[reaction.Key] = reaction.Value;
        }

        /// <summary>
        /// The first message not read when the conversation was opened; the unread mark shows above it.
        /// </summary>
        public bool IsUnreadThreadView { get => _isUnreadThreadView; set => Set(ref _isUnreadThreadView, value); }

        /// <summary>
        /// Registers the message as its conversation's notice.
        /// </summary>
        public ICommand OnMenuMessageNoticeCommand => _onMenuMessageNoticeCommand ?? (_onMenuMessageNoticeCommand = new RelayCommand(
            () => GlobalApp.Request.SetNotice(GlobalApp.JobManager.MainJobServer, _userContext, _conversationId, _msgId, true)));

        /// <summary>
        /// Only a user's message can be a draft.
        /// </summary>
        public virtual bool IsDraftMessage => false;
        public MessageBundleState MessageGroupState { get => _messageGroupState; set => Set(ref _messageGroupState, value); }
        public string Sender => _sender;
        /// <summary>
        /// Reads 0 when no sender model was found.
        /// </summary>
        public long SenderId => _rxUserModel_Sender?.Id ?? 0;
        public IRxUserModel SenderRxUserModel => _rxUserModel_Sender;
        public long MessageId => _msgId;
        public long ConversationId => _conversationId;
        /// <summary>
        /// Only a message still being sent has a request id.
        /// </summary>
        public virtual string RequestId => null;
        /// <summary>
        /// Kept as a string, so the view shows whatever text is set rather than a formatted number.
        /// </summary>
        public string UnReadCount { get => _unreadCount; set => Set(ref _unreadCount, value); }
        public long? SourceMessageId { get; protected set; }
        public MessageDirection Direction => _messageDirection;
        /// <summary>
        /// Starts as MessageType.Unknown.
        /// </summary>
        public MessageType Type => _messageType;
        public DateTime TimeStamp => _timeStamp;
        /// <summary>
        /// Null until a derived bubble fills it; Cleanup checks for that before walking the blocks.
        /// </summary>
        public ObservableCollection<IMessageBlock> Blocks => _blocks;
        public ObservableDictionary<string, List<long>> Reactions => _reactions;
        public bool NeedAnimation { get => _needAnimation; set => Set(ref _needAnimation, value); }
        /// <summary>
        /// Starts as MenuItemType.NotFound.
        /// </summary>
        public MenuItemType MenuItemTypeMask => _messageMenuType;
        public bool IsDecryptFailed => _isDecryptFailed;
        public IToastConfig ToastConfig => _toastConfig;
        public ObservableCollection<object> MessageMenuContextCollection => _messageMenuContextCollection;
        public ICommand OnMessageContextMenuOpenedCommand => _onMessageContextMenuOpenedCommand;

        /// <summary>
        /// Ends the bubble's subscriptions and cleans up its blocks.
        /// </summary>
        public virtual void Cleanup()
        {
            // The menu-context subscriptions are released first, then the bubble's own, then each
            // block. The ?. lets a bubble built with the parameterless constructor, whose
            // disposables are null, clean up without error.
            _cdMessageMenuContext?.Dispose();
            _compositeDisposable?.Dispose();
            if (_blocks != null)
            {
                // Each block releases its own streams or subscriptions; the base block's Cleanup
                // does nothing.
                foreach (var block in _blocks)
                    block.Cleanup();
            }
        }
    }
}
