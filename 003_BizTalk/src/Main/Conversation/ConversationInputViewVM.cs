/*
 * View model of a conversation's text input. Typed text is checked, then queued and pushed through
 * a subject whose single subscription dequeues it and sends it to the current conversation, as a
 * reply when a reply target is set. The reply target arrives from the observable given to the
 * constructor and is dropped after each send or on cancel. Reply state is kept as a flag in the
 * input mode, and IsReplyMode is read from it. Files come from a file dialog or from a caller of
 * SendFile, are read whole into memory, and are sent under their file name; read failures go out
 * as toasts through ShowToast.
 */
using BizTalk.Behavior;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Emoticon;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using EpBase.Rx;
using ObnenixEmoticon.Api.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
    public class ConversationInputViewVM : BaseViewModel, IMessageSender
    {
        /// <summary>
        /// Outcomes of checking typed text before a send; only SUCCESS lets the text go out.
        /// </summary>
        private enum InputValidateResult
        {
            SUCCESS = 0,
            FAIL_EMPTY = 1,
            FAIL_TEXT_MAX_LENGTH = 2,
            FAIL_MENTION_MAX_LENGTH = 3,
            FAIL_REPLY_MAX_LENGTH = 4,
            FAIL_DLP = 5
        }

        /// <summary>
        /// The id 0 and the name "all" are paired as one constant mention target.
        /// </summary>
        private const long _allMentionID = 0L;
        private const string _allMentionName = "all";

        private class EmoticonTextData
        {
            private EmoticonResourceMeta _emoticonResourceMeta = default;
            private string _emoticonText = default;
            private long _keywordLength = default;
            private IMessageEntity _inputMessageEntity = default;
        }

        private BizTalk.Main.Member.Collection.CollectionItem.User.Factory.InteractiveUserVMFactory _mentionUserFactory = default;
        private BizTalk.Main.Member.Collection.CollectionItem.User.Factory.InteractiveUserVMFactory _mentionUserForChatMemberFactory = default;

        /// <summary>
        /// Holds the texts waiting to be sent. The subject below only signals that one is waiting,
        /// and its subscriber takes the text from this queue.
        /// </summary>
        private readonly System.Collections.Generic.Queue<object> _messageQueue = null;
        private readonly Subject<Object> _subjectMessageQueue = null;
        private readonly System.Collections.ObjectModel.ObservableCollection<object> _mentionSuggestItems = null;
        private readonly System.Collections.ObjectModel.ObservableCollection<object> _mentionPopupItems = null;
        private readonly System.Collections.ObjectModel.ObservableCollection<BizTalk.Main.Member.Collection.CollectionItem.User.IInteractiveUserVM> _interactiveUserList = null;
        private readonly IConversationDragDropResultHandler _conversationDragDrop = null;

        private readonly IRxReadOnlyProperty<IUserEntity> _rxDirectChatMember = null;
        private readonly IRxReadOnlyProperty<bool> _rxIsEnableSendMessage = null;
        private readonly IRxReadOnlyProperty<ReplyModeVM> _rxReplyMode = null;
        private readonly IRxReadOnlyProperty<bool> _rxIsCloseEmoticonPanel = null;
        private readonly IRxReadOnlyProperty<BizTalk.Model.UserSettings> _rxUserSettings = null;
        private readonly IRxReadOnlyProperty<BizTalk.Model.ConversationSettings> _rxConversationSettings = null;
        private readonly IRxReadOnlyProperty<(Enum, string)> _rxChatTypeMetaData = null;
        private readonly List<string> _dlpFailList = null;
        private readonly CompositeDisposable _suggestCompositeDisposable = null;

        private ObservableCollection<KeyBinding> _conversationRichTextBoxShortCutCommands = null;
        /// <summary>
        /// -1 until a conversation is set; sending reads the id from the conversation model
        /// instead.
        /// </summary>
        private long _conversationId = -1;
        private bool _isTextboxFocused = false;
        private bool _isTextBoxEmpty = true;
        private bool _isAttachFileContext = false;
        private bool _isMentionPopup = false;
        private bool _isRequestText = false;
        private bool _isRequestMention = false;
        private bool _isRequestSend = false;
        private string _lastEditingText = null;
        private string _textInputPlaceholder = null;
        private List<string> _kasperRecommandTextList = null;
        private bool _isVisible_KasperShortCut = false;
        private bool? _showKasperBubble = null;
        private bool _isVisibleCalendar = false;
        /// <summary>
        /// Changed only as a flag set, so clearing Reply leaves any other mode flag in place.
        /// </summary>
        private ConversationInputMode _inputMode = ConversationInputMode.Normal;
        private ReplyModeVM _replyMessage = null;
        private MentionTarget _selectedMentionTarget = null;
        private readonly long _teamId = -1;
        private readonly long _spaceId = -1;
        private EmoticonResourceMeta _lastEmoticonMeta = null;
        private readonly ObservableEmoticonItemResource _observableEmoticonItemResource = null;

        private readonly IRxReadOnlyProperty<PreConversationModel> _rxPreConversationModel = default;
        private readonly IRxReadOnlyProperty<IConversationModel> _rxConversationModel = default;
        private Subject<IToastConfig> _subjectShowToast = null;
        private ISupportUITextClear _conversationRichTextBox = null;
        private IRxProperty<bool> _rxIsCaptureWindowHide = null;
        private IRxReadOnlyProperty<bool> _rxIsCaptureWindowShow = null;
        private IRxReadOnlyProperty<bool> _rxIsCancelable = null;
        private readonly IRxProperty<bool> _rxIsTextBoxPlaceholderVisible = null;
        private ICommand _rxAttachFileCommand = null;
        private ICommand _onRequestMentionCommand = null;
        private RxCommand _kasperShortCutCommand = null;
        private RxCommand _mentionTabKeyCommand = null;
        private ICommand _setMentionEmoticonCommand = null;
        private ICommand _closeMentionAndEmoticonCommand = null;
        private ICommand _onInputTextChangedCommand = null;
        private RxCommand _onInputKeyDownCommand = null;
        private RxCommand<object> _onSelectItemSuggestCommand = null;
        private RxCommand _onSuggestClearCommand = null;
        private RxCommand _onPopupTabKeyCommand = null;
        private RxCommand<IInteractiveUserVM> _onMentionUserClickCommand = null;
        private RxCommand _onMentionClickCommand = null;
        private RxCommand<UIElement> _mentionPopupEnterCommand = null;
        private RxCommand<UIElement> _mentionPopupShiftEnterCommand = null;
        private RxCommand<UIElement> _mentionPopupTabCommand = null;
        private RxCommand _mentionPopupEscCommand = null;
        private RxCommand _cancelReplyCommand = null;

        /// <summary>
        /// The input of the conversation's window; what it sends goes out as the signed-in user of
        /// userContext, as a reply to the message the reply mode the message view sets names.
        /// </summary>
        public ConversationInputViewVM(BizTalk.Core.Profile.Context.User.IUserContext userContext, IRxReadOnlyProperty<IConversationModel> rxConversationModel, IObservable<ReplyModeVM> observableReplyMode) : base(userContext)
        {
            // Every send reads the id from this property at send time, so a change of conversation
            // model is picked up by the next send.
            _rxConversationModel = rxConversationModel;
            _messageQueue = new Queue<object>();
            _subjectMessageQueue = new Subject<object>();
            _subjectShowToast = new Subject<IToastConfig>();
            // Subject delivers synchronously, so the dequeue happens inside each DoSendMessage's
            // OnNext and takes the text that call has just queued; the value passed to OnNext is
            // ignored. The reply id is the reply target's MessageId, or 0 when no reply is set.
            Disposables.Add(_subjectMessageQueue.Subscribe(_ => GlobalApp.Request.SendMessage(GlobalApp.JobManager.MainJobServer, userContext, _rxConversationModel.Value.Id, (string)_messageQueue.Dequeue(), _replyMessage?.MessageId ?? 0)));
            // Both subscriptions are held in Disposables, so they end with the view model.
            Disposables.Add(observableReplyMode.Subscribe(replyMode => ReplyMessage = replyMode));
        }

        /// <summary>
        /// The message a reply is being written to; null when none is.
        /// </summary>
        public ReplyModeVM ReplyMessage
        {
            get => _replyMessage;
            private set
            {
                // Only the Reply flag changes. For example, Reply|Mention with a null value
                // becomes Mention, and Mention with a non-null value becomes Reply|Mention.
                _inputMode = value == null ? _inputMode & ~ConversationInputMode.Reply : _inputMode | ConversationInputMode.Reply;
                SetProperty(ref _replyMessage, value);
                // IsReplyMode is derived from the mode rather than stored, so its change has to be
                // raised by hand.
                RaisePropertyChanged(nameof(IsReplyMode));
            }
        }

        public bool IsReplyMode => _inputMode.HasFlag(ConversationInputMode.Reply);

        /// <summary>
        /// Writes the next message as a plain one again.
        /// </summary>
        public ICommand CancelReplyCommand => _cancelReplyCommand ?? (_cancelReplyCommand = new RxCommand(() => ReplyMessage = null));

        public string InputText
        {
            get => _lastEditingText;
            set => SetProperty(ref _lastEditingText, value);
        }

        /// <summary>
        /// Sends what was typed, and clears the input; an input that fails the check stays.
        /// </summary>
        public ICommand OnInputKeyDownCommand => _onInputKeyDownCommand ?? (_onInputKeyDownCommand = new RxCommand(() =>
        {
            // Text that fails the check is neither sent nor cleared, so the user can go on editing
            // it.
            if (ValidateInput(_lastEditingText) != InputValidateResult.SUCCESS)
                return;
            // Sent before ReplyMessage is cleared: the send reads the reply target synchronously,
            // so clearing it first would send the text as a plain message with reply id 0.
            DoSendMessage(_lastEditingText);
            InputText = string.Empty;
            ReplyMessage = null;
        }));

        private InputValidateResult ValidateInput(string text)
        {
            // Null, empty or whitespace-only text fails as FAIL_EMPTY; any other text passes,
            // whatever its length.
            return string.IsNullOrWhiteSpace(text) ? InputValidateResult.FAIL_EMPTY : InputValidateResult.SUCCESS;
        }

        public IObservable<IToastConfig> ShowToast => _subjectShowToast;

        /// <summary>
        /// Picks a file and sends it to the conversation.
        /// </summary>
        public ICommand AttachFileCommand => _rxAttachFileCommand ?? (_rxAttachFileCommand = new RxCommand(() =>
        {
            var dialog = new Microsoft.Win32.OpenFileDialog();
            // ShowDialog returns a nullable bool, so both a cancel (false) and null skip the send.
            if (dialog.ShowDialog() == true)
                SendFile(dialog.FileName);
        }));

        /// <summary>
        /// Sends the file as a file message of the input's user; a file that can't be read is
        /// refused with a toast.
        /// </summary>
        public void SendFile(string filePath)
        {
            byte[] fileBytes;
            try
            {
                // The whole file is read into memory before anything is sent.
                fileBytes = System.IO.File.ReadAllBytes(filePath);
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                _subjectShowToast.OnNext(new ToastConfig { ContentMsg = e.Message });
                return;
            }

            // Only the file name goes with the bytes; the directory part of the path stays local.
            GlobalApp.Request.SendFile(GlobalApp.JobManager.MainJobServer, UserContext, _rxConversationModel.Value.Id,
                System.IO.Path.GetFileName(filePath), fileBytes);
        }

        /// <summary>
        /// Queues the message and hands it on to be sent in order.
        /// </summary>
        public void DoSendMessage(string message)
        {
            // The text is queued before OnNext because the subscriber dequeues during that call;
            // the other order would dequeue from an empty queue.
            _messageQueue.Enqueue(message);
            _subjectMessageQueue.OnNext(message);
        }
    }
}
