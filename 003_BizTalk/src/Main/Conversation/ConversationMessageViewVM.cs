/*
 * Runs the message pane of a conversation window. The constructor turns the window's delegate
 * streams into read-only reactive properties, then subscribes the notice, banner, preview and list
 * handlers to the current conversation model. Messages live in a MessageListViewModel that
 * ReloadMessageList replaces whenever a jump needs a bubble that is not loaded, and JumpTalk
 * either scrolls to a loaded bubble or reloads around the id. The view reports loads and scrolls
 * through the IConversationMessageViewModelDelegate members, which keep the scroll state, the
 * scroll-bottom button, auto-follow and read marking in step. Reactions are only requested from
 * the service here; bubbles change when the UpdateMessageReaction signal confirms them.
 */
using BizTalk.Cerberus.UseCase;
using BizTalk.Common.Message;
using BizTalk.Core;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.EmojiControl;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.Conversation.Popups.Voice;
using BizTalk.Main.Conversation.Popups.Widget;
using BizTalk.Main.Emoticon.Popups;
using BizTalk.Main.Member;
using BizTalk.MVVM;
using BizTalk.Main.Conversation.ContextMenuBuilder;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Talk.IntegratedSearch.Model.Interface;
using BizTalk.Model;
using BizTalk.Resources;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Setting;
using BizTalk.UseCase.Message;
using BizTalk.Util.Tiara;
using BizTalk.Windows;
using EpBase;
using EpBase.Logger;
using EpBase.Rx;
using EpWpfBase.Controls;
using GalaSoft.MvvmLight.Command;

using ObnenixEmoticon.Api.Model;
using ObnenixEmoticon.Converter.EmoticonTotalConverter;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using BizTalk.Helper;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Platform.Win;
using EpWpfBase;
using BizTalk.Util;

using static EpWpfBase.Converters.HangulWidthConverter;
using BizTalk.Platform.PopupDialogWindow.ViewFactory;
using AppResources = BizTalk.Resources.Resources;


namespace BizTalk.Main.Conversation
{
    /// <summary> Class of messages view</summary>
    public partial class ConversationMessageViewVM : BaseViewModel, IConversationMessageViewModelDelegate
    {
        /// <summary>
        /// Set by AttachView. While it is null, ScrollToSilentOrForced does nothing, and
        /// SubscribeConversationCommand never matches its element, so no read update is sent.
        /// </summary>
        private ConversationMessageView _messageView;
        /// <summary>
        /// Holds PreConversationModel.Unknown until the delegate's stream delivers a value.
        /// </summary>
        private readonly IRxReadOnlyProperty<PreConversationModel> _rxPreConversationModel;
        /// <summary>
        /// Null until the stream delivers a model. The commands read Value without a check, so they
        /// need a model to be present; the subscriptions and guards below skip null or fall back on
        /// it.
        /// </summary>
        private readonly IRxReadOnlyProperty<BizTalk.Core.Model.Interface.IConversationModel> _rxConversationModel;
        /// <summary>
        /// ConversationSettings.Unknown until the stream delivers settings.
        /// </summary>
        private readonly IRxReadOnlyProperty<BizTalk.Model.ConversationSettings> _rxConversationSettings;
        private readonly IRxReadOnlyProperty<(Enum type, string text)> _rxChatTypeMetaDataForTiara;

        /// <summary>
        /// False until CompleteBubbleChangedToConversationListBox first sees a non-empty list and
        /// scrolls to the starting bubble. ReloadMessageList sets it back to false so the next list
        /// does the same, and MessageList_CollectionChanged follows new messages only once it is
        /// true.
        /// </summary>
        private bool _bInitialMessageLoadAndScrollCompleted = false;
        /// <summary>
        /// The message the list should open at; 0 means none, so the first completed load falls
        /// back to the last bubble.
        /// </summary>
        private long _initialJumpToMessageId = 0;
        long _emojiAnimationActiveCount = 0;
        bool IsShowLastSeenBookmark;
        /// <summary>
        /// Holds the preview's model subscription and every signal subscription it adds. Clear
        /// disposes every item it holds, both kinds together.
        /// </summary>
        private readonly CompositeDisposable _previewMessageDisposables = new CompositeDisposable();
        /// <summary>
        /// Read on each get of SupportNotice.
        /// </summary>
        readonly AppSettings settings;
        /// <summary>
        /// Replaced by ReloadMessageList. Each list built here gets MessageList_CollectionChanged,
        /// which ignores events from any list other than the current one.
        /// </summary>
        private MessageListViewModel _messageListViewModel;
        ConversationEmojiReactionViewModel _emojiPopupVM;
        /// <summary>
        /// Keeps the last non-null resource from the delegate.
        /// </summary>
        private BizTalk.Emoticon.IEmoticonItemResource _emoticonItemResource;

        /// <summary>
        /// Backing for BackgroundColor, written from the delegate's stream.
        /// </summary>
        string _backgroundColor;
        ImageSource _profileImageSource;
        readonly ObservableCollection<IMessageBubble> _messageCollection = new ObservableCollection<IMessageBubble>();
        readonly ObservableCollection<object> _messageContextMenuCollection = new ObservableCollection<object>();

        #region Constructor/Destructor
        /// <summary>
        /// The constructor creates the reactive properties first, because the interaction object,
        /// the initial jump check and every subscribe call below read _rxConversationModel. Field
        /// initializers have already created the subjects it passes on.
        /// </summary>
        [SuppressLogConstructor(false)]
        public ConversationMessageViewVM(IConversationViewMessageDelegate viewMessageDelegate)
        {
            #region Data from outside.

            // Each property starts with the given value and follows its stream after that.
            _rxPreConversationModel = viewMessageDelegate.observablePreConversationModel.ToRxReadOnlyProperty(PreConversationModel.Unknown);
            _rxConversationModel = viewMessageDelegate.observableConversationModel.ToRxReadOnlyProperty(null);
            _rxConversationSettings = viewMessageDelegate.observableConversationSettings.ToRxReadOnlyProperty(ConversationSettings.Unknown);
            settings = GlobalApp.Client.Settings;
            // Gets the same reply subject that ObservableReplyMode exposes, so replies started
            // through the interaction's commands reach the input view model.
            _messageInteraction = new ConversationMessageInteraction(_rxConversationModel, _subjectReplyMode);

            #endregion // Data from outside.

            // UI         
            viewMessageDelegate.observableBackgroundColor.Subscribe(color =>
            {
                // The getter-only properties change through their backing fields, so each change
                // is announced by name for bindings to read it again.
                _backgroundColor = color;
                NotifyPropertyChanged(nameof(BackgroundColor));
            });
            viewMessageDelegate.observableProfileImageSource.Subscribe(source =>
            {
                _profileImageSource = source;
                NotifyPropertyChanged(nameof(ProfileImageSource));
            });
            // Passed on unchanged through DragDropHandler.
            _dragDropHandler = viewMessageDelegate.dragDropHandler;

            // Null resources are filtered out, so a null from the stream never clears the resource
            // kept.
            viewMessageDelegate.observableEmoticonItemResource.Where(x => x != null).Subscribe(x => _emoticonItemResource = x);

            _rxChatTypeMetaDataForTiara = viewMessageDelegate.observableChatTypeMetaData.ToRxReadOnlyProperty((DailyChat1000VChatType.Unknown, DailyChat1000VChatType.Unknown.ToString()));

            {
                // The last jump target from the shared UI state seeds the list's starting position
                // when it is a message of this conversation; otherwise the list opens at its newest.
                _initialJumpToMessageId = GlobalApp.UiState.Conversation.LastJumpToConversationId == _rxConversationModel.Value?.Id ? GlobalApp.UiState.Conversation.LastJumpToMessageId : 0;
                // CompleteBubbleChangedToConversationListBox later scrolls to the bubble with this
                // id, once the list has items.
                _messageListViewModel = new MessageListViewModel(_initialJumpToMessageId);
                // Lets a new message appended at the end set _isNeedToScrollBottom.
                _messageListViewModel.CollectionChanged += MessageList_CollectionChanged;

                // The read position when the window opened, or 0 without a model.
                // ReloadMessageList copies it to each new list, so InitItemUnreadThreadView keeps
                // the same reference after jumps.
                _messageListViewModel._lastReadMessageIdOnConversationOpen = _rxConversationModel.Value?.LastReadMessageId ?? 0;

                // A null property name tells WPF bindings that every property changed.
                NotifyPropertyChanged(null);
                // Later jumps written to the shared UI state reach UiState_PropertyChanged, which
                // reloads the list around them.
                GlobalApp.UiState.Conversation.PropertyChanged += UiState_PropertyChanged;
                RaisePropertyChanged(nameof(IsShowLastSeenBookmark));
            }

            // All four subscribe to _rxConversationModel, so they must run after it exists.
            // subscribePreViewMessage goes last and keeps its subscriptions in
            // _previewMessageDisposables rather than Disposables.
            subscribeConversationModel();
            subscribeNotice();
            subscribeVisiblePresetBanner();
            subscribeVisibleOtherSpaceWarning();

            subscribePreViewMessage();

            EpBase.Logger.Log.d("called.");
        }

        #endregion Constructor/Destructor


        #region UI

        public string BackgroundColor { get => _backgroundColor; }
        public ImageSource ProfileImageSource { get => _profileImageSource; }

        #endregion


        #region IConversationMessageViewModelDelegate

        /// <summary>
        /// Defaults to NoScroll, the enum's zero, until the first
        /// CompleteBubbleChangedToConversationListBox call sets it.
        /// </summary>
        ConversationScrollState _scrollPosition;
        /// <summary>
        /// Write-only for the view; TrySet_VisibleScrollBottomButton and isBottomMessage read the
        /// value.
        /// </summary>
        public ConversationScrollState ScrollPosition
        {
            set { _scrollPosition = value; }
        }
        bool _visibleScrollBottomButton;
        public bool VisibleScrollBottomButton { get => _visibleScrollBottomButton; }
        /// <summary>
        /// The button shows unless the list holds the newest message at its bottom or cannot
        /// scroll, and the change is announced only when the value differs. Example: position
        /// Middle makes isBottomMessage false and is not NoScroll, so visible becomes true.
        /// Position Bottom with last bubble 120 and MaxMessageId 125 also shows it, because the
        /// newer messages are not loaded.
        /// </summary>
        public void TrySet_VisibleScrollBottomButton()
        {
            bool visible = !(isBottomMessage() || this._scrollPosition == ConversationScrollState.NoScroll);

            if (_visibleScrollBottomButton != visible)
            {
                _visibleScrollBottomButton = visible;
                NotifyPropertyChanged(nameof(VisibleScrollBottomButton));
            }
        }
        /// <summary>
        /// Sends the same signal that OnMessageScrollToEndCommand sends before it jumps.
        /// </summary>
        public void RearrangeEmojiPopup()
        {
            _subjectRearrangeEmojiPopup.OnNext(null);
        }
        #endregion


        #region PreviewMessage Left underver

        long _previewMessageSenderId;
        public long PreviewMessageSenderId { get => _previewMessageSenderId; }
        string _previewMessageSenderDisplayName;
        public string PreviewMessageSenderDisplayName { get => _previewMessageSenderDisplayName; }
        string _previewMessage;
        public string PreviewMessage { get => _previewMessage; }
        /// <summary>
        /// Null until a successful preview signal replaces it with the profile image property of
        /// the new model's sender.
        /// </summary>
        IRxReadOnlyProperty<ImageSource> _rxPreviewProfileImage;
        public IRxReadOnlyProperty<ImageSource> RxReadOnlyPreviewProfileImage { get => _rxPreviewProfileImage; }


        /// <summary>
        /// The subscription receives both the previous and the new model each time the model
        /// changes.
        /// </summary>
        void subscribePreViewMessage()
        {
            _previewMessageDisposables.Add(
                _rxConversationModel.Subscribe(
                    ((IConversationModel prevConvModel, IConversationModel newConvModel) =>
            {

                // 공개방 불참인 경우 서버에서 PreViewMessage 를 가져온다.
                if (newConvModel.IsTalkNoneConversationType)
                {
                    // The signal subscription is added before the request below is sent, so the
                    // answer cannot arrive before anything listens.
                    _previewMessageDisposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.GetPreViewMessage>(
                        (signal) =>
                        {

                            // The sender fields and the text are taken from the signal whether or
                            // not the request succeeded; only the image waits for success.
                            _previewMessageSenderId = signal.PreViewMessage.SenderId;
                            _previewMessageSenderDisplayName = signal.PreViewMessage.SenderNickname;
                            _previewMessage = signal.PreViewMessage.Message;

                            NotifyPropertyChanged(nameof(PreviewMessageSenderDisplayName));
                            NotifyPropertyChanged(nameof(PreviewMessage));

                            // Disposes everything in _previewMessageDisposables, this signal
                            // subscription and the model subscription alike, so later answers and
                            // later model changes no longer reach this code.
                            DisposePreviewMessage();

                            if (signal.Response.IsSuccess)
                            {
                                // The image is kept as a reactive property of the sender, so later
                                // image changes show without another request.
                                _rxPreviewProfileImage = newConvModel.RxSender.SelectRxProperty(m => m.RxProfileImageWpfSource);
                                NotifyPropertyChanged(nameof(RxReadOnlyPreviewProfileImage));
                            }
                        }));




                    // Requests the preview for this conversation id; the answer comes back as the
                    // GetPreViewMessage signal handled above.
                    GlobalApp.Request.GetPreViewMessage(GlobalApp.JobManager.MainJobServer, newConvModel.Id);


                }
                else if (prevConvModel.IsTalkNoneConversationType && !newConvModel.IsTalkNoneConversationType)
                {
                    // Only a change away from that conversation type clears the preview, to 0 and
                    // empty strings; a change between two other models leaves it as it is.
                    _previewMessageSenderId = 0;
                    _previewMessageSenderDisplayName = "";
                    _previewMessage = "";

                    NotifyPropertyChanged(nameof(PreviewMessageSenderDisplayName));
                    NotifyPropertyChanged(nameof(PreviewMessage));
                }
            })));
        }
        /// <summary>
        /// Clear disposes and removes every held subscription, but the container stays usable for
        /// new Adds.
        /// </summary>
        void DisposePreviewMessage()
        {
            _previewMessageDisposables.Clear();
        }


        #endregion

        bool _visiblePresetBanner;
        public bool VisiblePresetBanner { get => _visiblePresetBanner; }
        /// <summary>
        /// On every non-null model, the flag is read from the property's current value and
        /// announced; the subscription lives in Disposables, so it ends when this view model is
        /// disposed.
        /// </summary>
        void subscribeVisiblePresetBanner()
        {
            // Worked out for the model the view starts with too, and for every model after it.
            Disposables.Add(_rxConversationModel.Where(model => model != null).Subscribe(model =>
            {
                _visiblePresetBanner = _rxConversationModel.Value.IsPresetBanner;
                NotifyPropertyChanged(nameof(VisiblePresetBanner));
            }));
        }
        bool _visibleOtherSpaceWarning;
        public bool VisibleOtherSpaceWarning { get => _visibleOtherSpaceWarning; }
        /// <summary>
        /// Same pattern as subscribeVisiblePresetBanner, for IsOtherSpaceWarning.
        /// </summary>
        void subscribeVisibleOtherSpaceWarning()
        {
            Disposables.Add(_rxConversationModel.Where(model => model != null).Subscribe(model =>
            {
                _visibleOtherSpaceWarning = _rxConversationModel.Value.IsOtherSpaceWarning;
                NotifyPropertyChanged(nameof(VisibleOtherSpaceWarning));
            }));
        }




        #region Notice Banner

        /// <summary>
        /// The states the notice banner can be in. subscribeNotice keeps one as a local value that
        /// decides whether a present notice is shown.
        /// </summary>
        private enum NoticeState
        {
            None = 0,
            On = 1,
            Off = 2,
            Floating = 3,
        }

        /// <summary>
        /// Null whenever subscribeNotice finds no notice to show.
        /// </summary>
        private IMessageEntity _notice;
        public IMessageEntity Notice { get => _notice; }

        /// <summary>
        /// Taken from AppSettings on each read; this class announces no change for it.
        /// </summary>
        public bool SupportNotice { get => settings.SupportNotice; }

        /// <summary>
        /// subscribeNotice sets it true only together with a non-null _notice.
        /// CloseNoticeBannerCommand sets it false without clearing the notice.
        /// </summary>
        bool _visibleNoticeBanner;
        public bool VisibleNoticeBanner { get => _visibleNoticeBanner; }

        bool _isNewNotice;
        public bool IsNewNotice { get => _isNewNotice; }

        bool _isNoticeFloating;
        public bool IsNoticeFloating { get => _isNoticeFloating; }

        bool _isNoticeExpand;
        public bool IsNoticeExpand { get => _isNoticeExpand; }

        string _noticeText;
        public string NoticeText { get => _noticeText; }

        /// <summary>
        /// Recomputes the notice banner on every model or notice change. Blocked users and the user's own
        /// chat never show a notice; otherwise the first entry of the notices list is shown.
        /// </summary>
        void subscribeNotice()
        {
            // Captured by the handler. Nothing in this method reassigns it, so it stays None, and
            // any non-empty notices list makes the banner visible.
            NoticeState noticeAction = NoticeState.None;
            // Ignores its arguments; the subscription calls it with this and null.
            System.ComponentModel.PropertyChangedEventHandler onNoticesChanged = (sender, args) =>
            {

                // With no model, the fields keep their values and nothing is announced.
                if (null == _rxConversationModel.Value) return;

                // A blocked user, and the user's own chat below, clear the notice in the same way
                // even when notices exist.
                if (_rxConversationModel.Value.IsBlockUser)
                {
                    _notice = null;
                    _visibleNoticeBanner = false;
                }
                else if (_rxConversationModel.Value.IsMyTalkConversationType)
                {
                    _notice = null;
                    _visibleNoticeBanner = false;
                }
                else
                {
                    // Reads the model's current notices; null and an empty list both clear the
                    // banner.
                    var noticeMessages = _rxConversationModel.Value.RxNotices.Value;
                    if (null != noticeMessages && noticeMessages.Count > 0)
                    {
                        // Entry 0 is shown; the order of the list comes from the model.
                        _notice = noticeMessages[0];
                        _visibleNoticeBanner = (noticeAction == NoticeState.None) || (noticeAction == NoticeState.On) || (noticeAction == NoticeState.Floating);
                    }
                    else
                    {
                        _notice = null;
                        _visibleNoticeBanner = false;
                    }
                }

                // All three are announced on every call, whether they changed or not.
                NotifyPropertyChanged(nameof(Notice));
                NotifyPropertyChanged(nameof(NoticeText));
                NotifyPropertyChanged(nameof(VisibleNoticeBanner));
            };
            // The notices of the model the view starts with, and of every model after it, as the
            // service hands them.
            Disposables.Add(_rxConversationModel.Where(model => model != null).Select(model => model.RxNotices).Switch().Subscribe(_ => onNoticesChanged(this, null)));
        }
        #endregion

        #region Animation Emoticon

        ImageSource _emojiAnimationImageSource;
        public ImageSource EmojiAnimationImageSource { get => _emojiAnimationImageSource; }

        #endregion


        #region Input Delegate



        IRxReadOnlyProperty<IList<string>> _rxEditedMessages;
        IRxReadOnlyProperty<bool> _rxCloseEmoticonPane;


        /// <summary>
        /// Shared with ConversationMessageInteraction, which gets it in the constructor, and
        /// exposed read-only through ObservableReplyMode.
        /// </summary>
        readonly Subject<ReplyModeVM> _subjectReplyMode = new Subject<ReplyModeVM>();
        readonly Subject<bool> _subjectIsEnableSendMessage = new Subject<bool>();
        readonly Subject<IToastConfig> _subjectShowToast = new Subject<IToastConfig>();
        /// <summary>
        /// Pushed by RearrangeEmojiPopup and by OnMessageScrollToEndCommand; the value it carries
        /// is always null.
        /// </summary>
        readonly Subject<object> _subjectRearrangeEmojiPopup = new Subject<object>();

        // ICommand
        RxCommand<UIElement> _subscribeConversationCommand;
        /// <summary>
        /// Each command field is created on the first read of its property, and the same instance
        /// is returned after that.
        /// </summary>
        RxCommand _goToNewMessageCommand;
        RxCommand _goToNewMessageMyselfCommand;
        RxCommand _goToTopMessageCommand;
        RxCommand _goToNoticeMessageCommand;
        RxCommand _openVoiceRecorderPopupCommand;
        RxCommand<bool> _insertEmoticonCommand;
        RxCommand _onMessageScrollToEndCommand;
        RxCommand<IMessageBubble> _onMessageContextOpenedCommand;
        ICommand _uploadClipboardImageCommand;
        ICommand _onMessageContextMenuOpenedCommand;
        RxCommand _onMessageScrollMinimumCommand;
        RxCommand<IMessageBubble> _goMessageReplyCommand;
        RxCommand _openConversationFileShareCommand;
        RxCommand<IMessageBubble> _onExecuteEmojiReactionPopupCommand;
        RxCommand<IMessageBubble> _onExecuteEmojiReactionCommand;
        RxCommand<IMessageBubble> _onReEmotiTalkReaction;
        RxCommand<IMessageBubble> _onReEmotiTalkReactionCancel;
        RxCommand<IMessageBubble> _openConversationDetailCommand;
        RxCommand<IMessageBubble> _showLongTextCommand;
        RxCommand _closeNoticeBannerCommand;

        #region Properties

        /**
        * 대화창 열기
        */
        public ICommand SubscribeConversationCommand
        {
            get
            {
                return _subscribeConversationCommand ?? (_subscribeConversationCommand = new RxCommand<UIElement>(elementParam =>
                {
                    // Reply 창에서 드래그 할때 데이타 그리드 경로에서 같이 처리되서 추가함
                    if (elementParam is VoiceRecorderView)
                        return;

                    // Only the element given to AttachView counts. ConversationWindow executes
                    // this command on each activation with its message view, so the read position
                    // is updated whenever the window is activated.
                    if (elementParam == _messageView)
                    {
                        // Asks the service to update the last read chat log of this conversation;
                        // this needs a model.
                        GlobalApp.Request.UpdateLastReadchatlogs(GlobalApp.JobManager.MainJobServer, _rxConversationModel.Value.UserContext, _rxConversationModel.Value.Id);
                    }
                }));
            }
        }

        /**
        * 제일 하단 최신 메시지로 이동 
        */
        public ICommand GoToNewMessageCommand
        {
            get
            {
                return _goToNewMessageCommand ?? (_goToNewMessageCommand = new RxCommand(() =>
                {
                    if (this._previewMessageDisposables != null)
                    {
                        // Disposes each preview subscription and then empties the container, so
                        // the preview stops following the model before the jump.
                        _previewMessageDisposables.ForEach(d => d.Dispose());
                        _previewMessageDisposables.Clear();
                    }

                    GoToNewMessage();
                }));
            }
        }

        /**
        * 나에게 온 멘션이 있을 때 해당 멘션 하단에 배치된 ‘나를 언급 버튼’ 을 누르면 그 중 가장 빠른 시간에 보낸 멘션으로 스크롤된다.
        */
        public ICommand GoToNewMessageMyselfCommand
        {
            get
            {
                return _goToNewMessageMyselfCommand ?? (_goToNewMessageMyselfCommand = new RxCommand(() =>
                {
                    GoToNewMessageMyself();
                }));
            }
        }

        /**
         * 맨 처음 메세지로 이동
         */
        public ICommand GoToTopMessageCommand
        {
            get
            {
                return _goToTopMessageCommand ?? (_goToTopMessageCommand = new RxCommand(() =>
                {
                    GoToTopMessage();
                }));
            }
        }

        /**
         * 공지 버튼으로 이동.
         */
        public ICommand GoToNoticeMessageCommand
        {
            get
            {
                return _goToNoticeMessageCommand ?? (_goToNoticeMessageCommand = new RxCommand(() =>
                {
                    // Reads _notice.Id, so it needs a notice; one is always set while the banner
                    // is visible.
                    ScrollToMessage(_notice.Id, _rxConversationModel.Value.MaxMessageId);
                }));
            }
        }

        public ICommand OpenVoiceRecorderPopupCommand
        {
            get
            {
                return _openVoiceRecorderPopupCommand ?? (_openVoiceRecorderPopupCommand = new RxCommand(() =>
                {
                }));
            }
        }

        /**
         * 이모티콘 창 in/out 
         */
        public ICommand InsertEmoticonCommand
        {
            get
            {
                return _insertEmoticonCommand ?? (_insertEmoticonCommand = new RxCommand<bool>(visiblePopupOnly =>
                {
                    // visiblePopupOnly true gives TALK_ONLY with the accessory area hidden; false
                    // gives TALK with the accessory area shown.
                    EmoticonLocation emoticonLocation = visiblePopupOnly ? EmoticonLocation.TALK_ONLY : EmoticonLocation.TALK;
                    ConversationEmoticonPopup.Instance.AccessoryVisibility = visiblePopupOnly ? false : true;
                    // The popup is a single shared instance, so every run replaces its DataContext
                    // with a new selector view model for this conversation.
                    ConversationEmoticonPopup.Instance.DataContext = new EmoticonSelectorWindowVM(_rxConversationModel.Value.UserContext, _rxConversationModel.Value.Id);

                    // Opens or closes the popup against this window's message view.
                    EmoticonDialogController.ToggleDialog(_messageView, emoticonLocation);
                }));
            }
        }

        public ICommand OnMessageScrollToEndCommand
        {
            get
            {
                return _onMessageScrollToEndCommand ?? (_onMessageScrollToEndCommand = new RxCommand(() =>
                {
                    // Signals the emoji popup subscribers before the list moves, then jumps with
                    // animation to MaxMessageId toward the bottom.
                    _subjectRearrangeEmojiPopup.OnNext(null);
                    JumpTalk(_rxConversationModel.Value.MaxMessageId, JumpToDirection.Bot, true);
                }));
            }
        }

        public ICommand OnMessageContextOpenedCommand
        {
            get
            {
                return _onMessageContextOpenedCommand ?? (_onMessageContextOpenedCommand = new RxCommand<IMessageBubble>((bubble) =>
                {

                    // Right clicks go to the interaction object, which shares this view's model
                    // and reply subject.
                    _messageInteraction.OnMessageRightClicked(bubble);
                }));
            }
        }

        public ICommand UploadClipboardImageCommand { get => _uploadClipboardImageCommand; }

        /// <summary>
        /// Forwarded from _messageInteraction. The constructor sets it, so these properties never
        /// see it unset.
        /// </summary>
        public ICommand OnExecuteReplyCommand { get => _messageInteraction.OnExecuteReplyCommand; }
        public ICommand OnExecuteForwardCommand { get => _messageInteraction.OnExecuteForwardCommand; }
        public ICommand OnExecuteForwardMeCommand { get => _messageInteraction.OnExecuteForwardMeCommand; }
        public ICommand OnShowLongTextDetailCommand { get => _messageInteraction.OnShowLongTextDetailCommand; }

        public ICommand OnMessageContextMenuOpenedCommand { get => _onMessageContextMenuOpenedCommand; }

        /**
         * JumpTalk 버튼으로 스크롤 맨 아래로 이동 (구 _buttonMessageMinimumScroll)
         */
        public ICommand OnMessageScrollMinimumCommand
        {
            get
            {
                return _onMessageScrollMinimumCommand ?? (_onMessageScrollMinimumCommand = new RxCommand(() =>
                {
                    // Same jump as GoToNewMessage, but without the emoji popup signal and without
                    // the preview clean-up that GoToNewMessageCommand does.
                    JumpTalk(_rxConversationModel.Value.MaxMessageId, JumpToDirection.Bot, true);
                }));
            }
        }

        public ICommand GoMessageReplyCommand
        {
            get
            {
                return _goMessageReplyCommand ?? (_goMessageReplyCommand = new RxCommand<IMessageBubble>((bubble) =>
                {
                    // The processor gives the id of the message the reply points to, and
                    // ScrollToMessage picks the direction by comparing it with MaxMessageId.
                    long replySrcMessageId = _conversationMassageProcessor.ProcessOnReplyMessageClicked(bubble);

                    ScrollToMessage(replySrcMessageId, _rxConversationModel.Value.MaxMessageId);
                }));
            }
        }


        /**
         * 대화방에 공유된 파일/이미지 리스트
         */
        public ICommand OpenConversationFileShareCommand
        {
            get
            {
                return _openConversationFileShareCommand ?? (_openConversationFileShareCommand = new RxCommand(() =>
                {
                    // Takes the conversation id from the interaction object rather than from
                    // _rxConversationModel.
                    GlobalApp.WindowSystem.ShowDialog(
                         WindowParamBuilder.CreateConversationImageLinkCollectionWindow(_messageInteraction.Conversation.Id)
                     );
                }));
            }
        }

        /// <summary> 리액션 아이콘 클릭 Command </summary>
        public ICommand OnExecuteEmojiReactionPopupCommand
        {
            get
            {
                return _onExecuteEmojiReactionPopupCommand ?? (_onExecuteEmojiReactionPopupCommand = new RxCommand<IMessageBubble>(bubble =>
                {
                    _onExecuteEmojiReactionPopupImpl(bubble);
                }));
            }
        }

        public ICommand OnExecuteEmojiReactionCommand
        {
            get
            {
                return _onExecuteEmojiReactionCommand ?? (_onExecuteEmojiReactionCommand = new RxCommand<IMessageBubble>(bubble =>
                {
                    // A click gives the default reaction or takes it back; see
                    // FaceClick_NonEmojiPopup.
                    FaceClick_NonEmojiPopup(bubble);
                }));
            }
        }

        public ICommand OnReEmotiTalkReaction
        {
            get
            {
                return _onReEmotiTalkReaction ?? (_onReEmotiTalkReaction = new RxCommand<IMessageBubble>(bubble =>
                {
                    // Adds the re-emoticon reaction; OnReEmotiTalkReactionCancel sends the same
                    // request with add set to false.
                    FaceClick_ReEmotiTalk(bubble, true);
                }));
            }
        }

        public ICommand OnReEmotiTalkReactionCancel
        {
            get
            {
                return _onReEmotiTalkReactionCancel ?? (_onReEmotiTalkReactionCancel = new RxCommand<IMessageBubble>(bubble =>
                {
                    FaceClick_ReEmotiTalk(bubble, false);
                }));
            }
        }

        public ICommand OpenConversationDetailCommand
        {
            get
            {
                return _openConversationDetailCommand ?? (_openConversationDetailCommand = new RxCommand<IMessageBubble>((bubble) =>
                {
                    // Any bubble other than a FeedMessageBubble gives null, and FeedWidget_Detail
                    // then opens nothing.
                    FeedWidget_Detail((bubble as FeedMessageBubble)?.PreviewFeedId);
                }));

            }
        }

        public ICommand ShowLongTextCommand
        {
            get
            {
                return _showLongTextCommand ?? (_showLongTextCommand = new RxCommand<IMessageBubble>(bubble =>
                {
                    BubbleLongText_ShowFullText(bubble);
                }));
            }
        }

        /// <summary>
        /// Only hides the banner. The next notices change runs the handler in subscribeNotice
        /// again, and it shows the banner again whenever notices exist. Example: closing sets the
        /// flag false; a new notice arrives, and VisibleNoticeBanner is true again.
        /// </summary>
        public ICommand CloseNoticeBannerCommand => _closeNoticeBannerCommand ?? (_closeNoticeBannerCommand = new RxCommand(() =>
        {
            _visibleNoticeBanner = false;
            NotifyPropertyChanged(nameof(VisibleNoticeBanner));
        }));


        #endregion Properties

        #endregion Input delegate


        #region Drag Drop

        /// <summary>
        /// Given by the window's delegate. ConversationWindow routes its preview drag events
        /// through it.
        /// </summary>
        readonly IConversationDragDropHandler _dragDropHandler;
        public IConversationDragDropHandler DragDropHandler
        {
            get
            {
                return _dragDropHandler;
            }
        }

        #endregion Drag Drop


        #region Message list

        /// <summary>
        /// Reaction given by a click on a message's face button, without the emoji popup.
        /// </summary>
        const string DefaultEmojiReaction = "like";
        /// <summary>
        /// Reaction that sends a message's emoticon again.
        /// </summary>
        const string ReEmotiTalkReaction = "re_emoticon";

        /// <summary>
        /// Created in the constructor with this view's model property and reply subject.
        /// </summary>
        readonly ConversationMessageInteraction _messageInteraction;
        /// <summary>
        /// Works out the reply targets for GoMessageReplyCommand.
        /// </summary>
        readonly ConversationMessageProcessor _conversationMassageProcessor = new ConversationMessageProcessor();
        /// <summary>
        /// Set by MessageList_CollectionChanged when a new message should be followed. The view
        /// reads and clears it through IsNeedToScrollBottom.
        /// </summary>
        bool _isNeedToScrollBottom;
        /// <summary>
        /// Set by InitItemUnreadThreadView; ReloadMessageList resets it to null.
        /// </summary>
        IMessageBubble _itemUnreadThreadView;
        /// <summary>
        /// The newest loaded bubble while the view shows an older one, otherwise null; set by
        /// UpdateNewMessagePreviewData.
        /// </summary>
        IMessageBubble _newMessagePreviewData;

        public MessageListViewModel MessageListViewModel => _messageListViewModel;

        /// <summary>
        /// The newest message, shown under the list while it is out of sight; null while it shows.
        /// </summary>
        public IMessageBubble NewMessagePreviewData => _newMessagePreviewData;

        /// <summary>
        /// Replies the user starts from a message, for the input view.
        /// </summary>
        public IObservable<ReplyModeVM> ObservableReplyMode => _subjectReplyMode;

        public bool IsNeedToScrollBottom { get => _isNeedToScrollBottom; set => _isNeedToScrollBottom = value; }
        public IMessageBubble ItemUnreadThreadView => _itemUnreadThreadView;

        /// <summary>
        /// The view shows this view model from now on.
        /// </summary>
        internal void AttachView(ConversationMessageView view)
        {
            // Must run before scrolling can take effect and before the window's activation can
            // mark the conversation read.
            _messageView = view;
        }

        /// <summary>
        /// A jump to a message of this view's conversation reloads the list around it.
        /// </summary>
        void UiState_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of LastJumpToMessageId aimed at this conversation passes. Without a
            // model, the null id never equals the target, so nothing reloads.
            if (e.PropertyName != nameof(ConversationUiState.LastJumpToMessageId) || GlobalApp.UiState.Conversation.LastJumpToConversationId != _rxConversationModel.Value?.Id)
                return;

            var jumpToMessageId = GlobalApp.UiState.Conversation.LastJumpToMessageId;
            // A second jump to the id the current list was built around is ignored. Example: two
            // jumps to message 500 reload the list once.
            if (jumpToMessageId == _messageListViewModel.JumpToMessageId)
                return;

            ReloadMessageList(jumpToMessageId);
        }

        /// <summary>
        /// Loads this view's list again around the message, and goes to it once loaded.
        /// </summary>
        void ReloadMessageList(long jumpToMessageId)
        {
            // The flag is reset before the new list is shown, so the new list's first completed
            // load scrolls to jumpToMessageId, or to its last bubble when that id is not found.
            _initialJumpToMessageId = jumpToMessageId;
            _bInitialMessageLoadAndScrollCompleted = false;
            var lastReadMessageId = _messageListViewModel._lastReadMessageIdOnConversationOpen;
            // OwnerConversationModel is set here because subscribeConversationModel sets it only
            // when the model changes, not when the list is replaced.
            _messageListViewModel = new MessageListViewModel(jumpToMessageId)
            {
                OwnerConversationModel = _rxConversationModel.Value,
            };
            // Carries the open-time read position over, so the unread marker keeps the same
            // reference after jumps.
            _messageListViewModel._lastReadMessageIdOnConversationOpen = lastReadMessageId;
            // The old list keeps its handler; the sender check in MessageList_CollectionChanged
            // gives its events no effect.
            _messageListViewModel.CollectionChanged += MessageList_CollectionChanged;
            _itemUnreadThreadView = null;
            // Announcing the new list makes the view bind to it.
            NotifyPropertyChanged(nameof(MessageListViewModel));
        }

        /// <summary>
        /// A message added after the last of the list while it shows its newest (its scroll-bottom
        /// button hidden) is followed by the view.
        /// </summary>
        void MessageList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Follows only a one-item append at the end of the current list, after the first load,
            // while the scroll-bottom button is hidden. Example: with 20 items, an add at index 19
            // is followed; an insert at index 0 from LoadOlder is not; the first item into an
            // empty list fails the index > 0 test.
            if (sender == _messageListViewModel && e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewStartingIndex > 0
                && e.NewStartingIndex == _messageListViewModel.Count - 1 && _bInitialMessageLoadAndScrollCompleted && !_visibleScrollBottomButton)
                _isNeedToScrollBottom = true;
        }

        /// <summary>
        /// The list follows the conversation it shows, and the reactions the service confirms go to
        /// their bubbles.
        /// </summary>
        void subscribeConversationModel()
        {
            // Each non-null model becomes the list's owner, and the button is worked out again
            // because MaxMessageId may have moved.
            Disposables.Add(_rxConversationModel.Subscribe(model =>
            {
                if (model == null)
                    return;

                _messageListViewModel.OwnerConversationModel = model;
                TrySet_VisibleScrollBottomButton();
            }));
            Disposables.Add(GlobalApp.Signal.SubscribeEvent<ViewSignal.UpdateMessageReaction>(signal =>
            {
                // Only successful changes for this conversation are applied, and only to a loaded
                // bubble; everything else is dropped.
                var bubble = signal.Response.IsSuccess && signal.ConversationId == _rxConversationModel.Value?.Id
                    ? _messageListViewModel.FirstOrDefault(b => b.MessageId == signal.MessageId)
                    : null;
                // A bubble without a reactions dictionary is left as it is.
                if (bubble?.Reactions == null)
                    return;

                // A reaction not yet present starts from an empty list.
                if (!bubble.Reactions.TryGetValue(signal.Reaction, out List<long> userIds))
                    userIds = new List<long>();
                // The list is rebuilt without the user, and the user is added back only for an
                // add, so a repeated add never lists the same user twice. Example: like [3, 7];
                // user 7 removes and the list becomes [3]; user 3 then removes and the entry is
                // dropped.
                userIds = userIds.Where(id => id != signal.UserId).ToList();
                if (signal.Add)
                    userIds.Add(signal.UserId);

                // Empty lists are removed rather than kept.
                if (userIds.Count > 0)
                    bubble.Reactions[signal.Reaction] = userIds;
                else
                    bubble.Reactions.Remove(signal.Reaction);
                // Marks the bubble so the view animates the change.
                bubble.NeedAnimation = true;
            }));
        }

        /// <summary>
        /// The list is at its bottom, or shows all it holds, and holds the conversation's newest
        /// message.
        /// </summary>
        bool isBottomMessage()
        {
            // Only Bottom and NoScroll can count as the bottom; Top and Middle return false.
            if (_scrollPosition != ConversationScrollState.Bottom && _scrollPosition != ConversationScrollState.NoScroll)
                return false;

            var lastBubble = _messageListViewModel.LastOrDefault();
            // An empty list counts as the bottom, and so does a missing model, since MaxMessageId
            // then defaults to 0. Example: Bottom with last bubble 125 and MaxMessageId 125 gives
            // true; with last bubble 120 it gives false.
            return lastBubble == null || lastBubble.MessageId >= (_rxConversationModel.Value?.MaxMessageId ?? 0);
        }

        void GoToNewMessage()
        {
            // Needs a model; jumps with animation.
            JumpTalk(_rxConversationModel.Value.MaxMessageId, JumpToDirection.Bot, true);
        }

        /// <summary>
        /// Goes to the oldest message that mentions the user.
        /// </summary>
        void GoToNewMessageMyself()
        {
            // Takes entry 0 of the model's mention ids; with none, it does nothing.
            var mentionMessageIds = _rxConversationModel.Value.MentionMessageIds;
            if (mentionMessageIds.Count > 0)
                ScrollToMessage(mentionMessageIds[0], _rxConversationModel.Value.MaxMessageId);
        }

        /// <summary>
        /// Goes to the first message loaded, and the list is loaded again from the conversation's start.
        /// </summary>
        void GoToTopMessage()
        {
            // With bubbles loaded, the first one is found and scrolled to. With an empty list the
            // id is 0, and JumpTalk reloads with 0.
            var firstBubble = _messageListViewModel.FirstOrDefault();
            JumpTalk(firstBubble?.MessageId ?? 0, JumpToDirection.Top, true);
        }

        void ScrollToMessage(long messageId, long maxMessageId)
        {
            // An id at or past MaxMessageId jumps toward the bottom, and any older id toward the
            // top. Example: 300 with MaxMessageId 500 goes Top.
            JumpTalk(messageId, messageId >= maxMessageId ? JumpToDirection.Bot : JumpToDirection.Top, true);
        }

        /// <summary>
        /// Scrolls to the message when the list holds it, otherwise loads the list again around it; a
        /// jump to the conversation's start or end always reloads from there.
        /// </summary>
        void JumpTalk(long messageId, JumpToDirection direction, bool bAnimation)
        {
            // Searches the loaded bubbles by id. A missing bubble, or a top jump with id 0,
            // reloads the list around the id, and bAnimation is then not used.
            var bubble = _messageListViewModel.FirstOrDefault(b => b.MessageId == messageId);
            if (bubble == null || (direction == JumpToDirection.Top && messageId == 0))
            {
                ReloadMessageList(messageId);
                return;
            }

            // Marks the found bubble so the view animates it.
            if (bAnimation)
                bubble.NeedAnimation = true;
            ScrollToSilentOrForced(bubble);
        }

        public void UpdateNewMessagePreviewData(IMessageBubble bubble)
        {
            // A null bubble leaves the preview unchanged.
            if (bubble == null)
                return;

            var newestBubble = _messageListViewModel.LastOrDefault();
            // At or past the newest loaded message there is nothing to preview; otherwise the
            // newest loaded bubble is shown. Example: newest 900 and given 850 give the 900
            // bubble; given 900 gives null.
            var previewData = newestBubble == null || bubble.MessageId >= newestBubble.MessageId ? null : newestBubble;
            // Announced only when the reference changes.
            if (previewData != _newMessagePreviewData)
            {
                _newMessagePreviewData = previewData;
                NotifyPropertyChanged(nameof(NewMessagePreviewData));
            }
        }

        /// <summary>
        /// Once the user has scrolled down to the newest message, the conversation is read.
        /// </summary>
        public void UpdateReadMessageID()
        {
            var conversation = _rxConversationModel.Value;
            // Skips the conversation type whose preview is fetched from the service, and marks the
            // conversation read only at the bottom with the newest message loaded.
            if (conversation != null && !conversation.IsTalkNoneConversationType && isBottomMessage())
                GlobalApp.Request.UpdateLastReadchatlogs(GlobalApp.JobManager.MainJobServer, conversation.UserContext, conversation.Id);
        }

        public void ResetConversationMessageCollectionFrom(BizTalk.Resources.Controls.ScrollPosition position)
        {
            // Handed to the list as it is.
            _messageListViewModel.ResetFrom(position);
        }

        /// <summary>
        /// At the top the messages before the list's first load; at the bottom the newest come
        /// back once a reset dropped them.
        /// </summary>
        public void LoadMoreMessagesFrom(BizTalk.Resources.Controls.ScrollPosition position)
        {
            // Top loads older messages; any other position loads newer ones.
            if (position == BizTalk.Resources.Controls.ScrollPosition.Top)
                _messageListViewModel.LoadOlder();
            else
                _messageListViewModel.LoadNewer();
        }

        /// <summary>
        /// Finds the first message not read when the conversation was opened, which the view marks.
        /// </summary>
        public void InitItemUnreadThreadView()
        {
            // A read position of 0 marks nothing; otherwise the first loaded bubble with a greater
            // id is marked. Example: read up to 40 with bubbles 38, 41 and 43 marks 41.
            var lastReadMessageId = _messageListViewModel._lastReadMessageIdOnConversationOpen;
            _itemUnreadThreadView = lastReadMessageId > 0 ? _messageListViewModel.FirstOrDefault(b => b.MessageId > lastReadMessageId) : null;
            // Only a BaseBubble gets the flag, but the property is announced either way.
            if (_itemUnreadThreadView is BaseBubble bubble)
                bubble.IsUnreadThreadView = true;
            NotifyPropertyChanged(nameof(ItemUnreadThreadView));
        }

        public void ScrollToSilentOrForced(IMessageBubble bubble)
        {
            // The null-conditional makes this do nothing until AttachView has run.
            _messageView?.ConversationMessageListBox.ScrollIntoViewByCode(bubble);
        }

        /// <summary>
        /// After the first load the list goes to the message it was opened at; after every load or
        /// scroll the scroll state and the scroll-bottom button follow the list.
        /// </summary>
        public System.Threading.Tasks.Task CompleteBubbleChangedToConversationListBox(ListBox listBox, ListBoxContainerEventArgs args)
        {
            // Runs once per list. The flag is set first, then the list goes to the jump target, or
            // to its last bubble when that target is 0 or not loaded; Count > 0 keeps Last from
            // throwing.
            if (!_bInitialMessageLoadAndScrollCompleted && _messageListViewModel.Count > 0)
            {
                _bInitialMessageLoadAndScrollCompleted = true;
                var initialBubble = _messageListViewModel.FirstOrDefault(b => b.MessageId == _initialJumpToMessageId) ?? _messageListViewModel.Last();
                ScrollToSilentOrForced(initialBubble);
            }

            var talkListBox = listBox as TalkListBox;
            // A list that cannot scroll, or a list box of another type, counts as NoScroll.
            if (!args.CanScroll || talkListBox == null)
                ScrollPosition = ConversationScrollState.NoScroll;
            else
            {
                // Top and Bottom map across directly; anything else is Middle.
                var position = talkListBox.GetScrollPosition();
                ScrollPosition = position == BizTalk.Resources.Controls.ScrollPosition.Top ? ConversationScrollState.Top
                    : position == BizTalk.Resources.Controls.ScrollPosition.Bottom ? ConversationScrollState.Bottom
                    : ConversationScrollState.Middle;
            }
            // Worked out after every load and scroll, using the state just set.
            TrySet_VisibleScrollBottomButton();
            // The work is synchronous; the completed task lets the caller await it.
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public bool IsTaskCancel()
        {
            // Reads the CancellationToken inherited from BaseViewModel.
            return CancellationToken.IsCancellationRequested;
        }

        void _onExecuteEmojiReactionPopupImpl(IMessageBubble bubble)
        {
            // Opens the reaction window for the bubble.
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateEmojiReactionWindow(bubble));
        }

        /// <summary>
        /// Gives the default reaction, or takes it back when the user gave it.
        /// </summary>
        void FaceClick_NonEmojiPopup(IMessageBubble bubble)
        {
            // The user counts as having given the reaction when their id is in its list, and the
            // request asks for the opposite. Example: like [7, 9] and user 9 asks to remove it.
            // The bubble changes only when the UpdateMessageReaction signal comes back.
            bool given = bubble.Reactions != null && bubble.Reactions.TryGetValue(DefaultEmojiReaction, out List<long> userIds)
                && userIds.Contains(_rxConversationModel.Value.UserContext.UserId);
            GlobalApp.Request.UpdateMessageReaction(GlobalApp.JobManager.MainJobServer, _rxConversationModel.Value.UserContext, bubble.ConversationId, bubble.MessageId, DefaultEmojiReaction, !given);
        }

        void FaceClick_ReEmotiTalk(IMessageBubble bubble, bool add)
        {
            // Needs a model for its user context.
            GlobalApp.Request.UpdateMessageReaction(GlobalApp.JobManager.MainJobServer, _rxConversationModel.Value.UserContext, bubble.ConversationId, bubble.MessageId, ReEmotiTalkReaction, add);
        }

        void FeedWidget_Detail(long? feedId)
        {
            // Without an id, no window opens.
            if (feedId.HasValue)
                GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateFeedDetailWindow(feedId.Value));
        }

        void BubbleLongText_ShowFullText(IMessageBubble bubble)
        {
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationLongTextViewer(bubble));
        }

        #endregion Message list
    }


}
