/*
 * Runs a conversation window. It keeps the conversation's state in read-write reactive properties
 * and hands them as streams to a message view model and an input view model, both created here and
 * disposed with it. The message view model is built first because the input view model subscribes
 * to its reply stream. Toasts from the input view, refused dropped files and debug info all land
 * in ToastConfig, which the window turns into a toast; accepted dropped files go to the input's
 * SendFile. Leaving is requested from the service, and the window closes only when the
 * LeaveConversation signal confirms it for this conversation.
 */
using AppResources = BizTalk.Resources.Resources;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Helper;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Talk.Common;
using BizTalk.Util.Constant;
using BizTalk.Util.Tiara;
using BizTalk.Util.Tiara.Dto;
using BizTalk.Windows;
using EpBase.Logger;
using EpBase.Rx;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Core.UseCase;
using BizTalk.Contents;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Alert.Top.VM.Toast;
using BizTalk.Main.Conversation.ContextMenuBuilder;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.Module;
using BizTalk.Util;
using BizTalk.Main.Member;
using BizTalk.UseCase.Conversation;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Util.Converter;
using static EpBase.Platform.ServiceLocator;


namespace BizTalk.Main.Conversation
{
    /// <summary> 메신저 대화창 뷰모델 </summary>
    public class ConversationWindowVM : BaseWindowViewModel, INotifyPropertyChanged, IToastableVM, IConversationWindowContextMenuHandler, IPreConversationWindowContextMenuHandler
    {
        TalkConversationCreateUseCase _createConversationUseCase = null;
        ThrottlingHelper _throttlingHelper = null;
        InteractiveUserVMFactory _chatMemberUserVMFactory = null;
        /// <summary>
        /// Read-write here; the child view models receive it only as a stream, so changes to it go
        /// through this class.
        /// </summary>
        readonly IRxProperty<PreConversationModel> _rxPreConversationModel;
        /// <summary>
        /// Seeded with the model passed in, which may be null. The menu, the handlers and the
        /// invite command read its Value.
        /// </summary>
        readonly IRxProperty<IConversationModel> _rxConversationModel;
        readonly RxProperty<UserSettings> _rxUserSettings;
        /// <summary>
        /// Replaced as a whole by OnChangedNotificationCommand; IsNotificationOff reads it.
        /// </summary>
        readonly RxProperty<ConversationSettings> _rxConversationSettings;
        IRxReadOnlyProperty<string> _rxMemberInfo;
        IRxReadOnlyProperty<bool> _rxInviteCommandCanExecute;
        IRxReadOnlyProperty<ICommand> _rxInviteCommand;
        IRxReadOnlyProperty<ICommand> _rxShowConfigCommand;


        IRxProperty<(Enum type, string text)> _rxChatTypeMetaDataForTiaraLog;


        /// <summary>
        /// Feeds, inverted, the enabled flag of the drag-drop handler, and is also handed to the
        /// message view model.
        /// </summary>
        readonly IRxProperty<bool> _rxIsBlockedConversationInput;
        readonly IRxProperty<BizTalk.Emoticon.IEmoticonItemResource> _rxEmoticonItemResource;


        private IRxReadOnlyProperty<string> _rxBackgroundColor;
        private IRxReadOnlyProperty<ImageSource> _rxProfileImageSource;
        readonly IConversationAttachFileValidator _attachFileValidator;
        readonly IConversationDragDropResultHandler _dragDropHandler;
        IRxReadOnlyProperty<long> _rxPreConversationId;
        IRxReadOnlyProperty<long> _rxConversationId;
        IRxReadOnlyProperty<IUserEntity> _rxDirectChatMember;
        private IObservable<long> _observableConversaionIdOnUnsubscribeEvent;
        private ConversationTitleViewVM _conversationTitleViewVM;
        private ConversationMessageViewVM _conversationMessageViewVM;

        ConversationInputViewVM _conversationInputViewVM;
        ConversationWindowShortcutCommands _conversationWindowShortcutCommands;
        /// <summary>
        /// The last toast requested. ConversationWindow shows it whenever ToastConfig is announced.
        /// </summary>
        IToastConfig _toastConfig;

        #region Bindable Props
        /// <summary>
        /// Flipped by OnAlwaysOnTopCommand.
        /// </summary>
        bool _isTopMostWindow = false;

        IRxReadOnlyProperty<string> _rxWindowTitle;

        double _windowOpacity;

        bool _isOpen_MemberListPopup = false;
        string _filterMemberText;
        bool _isEnabledSearchMember = true;
        string _disableInviteTooltip;

        IRxReadOnlyProperty<ConversationBadgeModel> _rxBadgeInfo;
        readonly ObservableCollection<IInteractiveUserVM> _memberCollection = new ObservableCollection<IInteractiveUserVM>();
        readonly ObservableCollection<IInteractiveUserVM> _searchedMemberList = new ObservableCollection<IInteractiveUserVM>();
        bool _isEmptySearchMemberList;
        #endregion


        bool _bWindowCloseConfirmed = false;
        ConversationSyncMemberListUseCase _conversationSyncMemberListUseCase;

        // ICommand
        RxCommand<UIElement> _dataGridSizeChangedCommand;
        RxCommand<UIElement> _gridAreaCommand;
        RxCommand _groundGridCommand;


        #region RxCommand Properties

        /// <summary> 대화창 Member 팝업창 오픈 Command </summary>
        public ICommand OnMemberPopupOpenedCommand { get => _onMemberPopupOpenedCommand; }

        /// <summary> 대화창 Member 팝업창 닫기 Command </summary>
        public ICommand OnMemberPopupClosedCommand { get => _onMemberPopupClosedCommand; }

        public ICommand OnNotImplementedCommand
        {
            get
            {
                // Created on first read and kept; shows a toaster window with a fixed notification
                // text.
                return _onNotImplementedCommand ?? (_onNotImplementedCommand = new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                {
                    GlobalApp.WindowSystem.ShowDialog(
                        WindowParamBuilder.CreateToasterWindow(
                            new ToastConfig()
                            {
                                ToastType = ToastType.NormalNotification,
                                ContentMsg = "준비중입니다."
                            }
                            )
                        );
                }));
            }
        }

        ICommand _onMemberPopupOpenedCommand;
        ICommand _onMemberPopupClosedCommand;



        GalaSoft.MvvmLight.Command.RelayCommand _onNotImplementedCommand;
        #endregion


        RxCommand _onAlwaysOnTopCommand;
        RxCommand _onChangedNotificationCommand;

        /// <summary>
        /// The window of the conversation: its views get the conversation's state as streams; the
        /// conversation is left once the service confirms it.
        /// </summary>
        public ConversationWindowVM(IConversationModel conversationModel)
        {
            _rxPreConversationModel = new RxProperty<PreConversationModel>(PreConversationModel.Unknown);
            _rxConversationModel = new RxProperty<IConversationModel>(conversationModel);
            _rxUserSettings = new RxProperty<UserSettings>(new UserSettings());
            _rxConversationSettings = new RxProperty<ConversationSettings>(ConversationSettings.Unknown);
            _rxChatTypeMetaDataForTiaraLog = new RxProperty<(Enum type, string text)>((DailyChat1000VChatType.Unknown, DailyChat1000VChatType.Unknown.ToString()));
            // false when no model is given.
            _rxIsBlockedConversationInput = new RxProperty<bool>(conversationModel?.IsBlockUser ?? false);
            _rxEmoticonItemResource = new RxProperty<BizTalk.Emoticon.IEmoticonItemResource>();
            _rxBackgroundColor = new RxProperty<string>();
            _rxProfileImageSource = new RxProperty<ImageSource>();
            // Files dropped on the window count while its input is not blocked.
            _attachFileValidator = new ConversationAttachFileValidator();
            // The handler gets the inverse of the blocked flag, seeded with the current inverse so
            // it knows the state before the first change. Example: with IsBlockUser true, the
            // handler starts with false.
            var dragDropHandler = new ConversationDragDropHandler(_attachFileValidator, _rxIsBlockedConversationInput.Select(blocked => !blocked).ToRxReadOnlyProperty(!_rxIsBlockedConversationInput.Value));
            _dragDropHandler = dragDropHandler;
            // Disposed together with this view model.
            Disposables.Add(dragDropHandler);

            // The message view model gets only the streams set here; the delegate's other members
            // stay null.
            _conversationMessageViewVM = new ConversationMessageViewVM(new ConversationViewMessageDelegate
            {
                observableBackgroundColor = _rxBackgroundColor,
                observableProfileImageSource = _rxProfileImageSource,
                observablePreConversationModel = _rxPreConversationModel,
                observableConversationModel = _rxConversationModel,
                observableConversationSettings = _rxConversationSettings,
                observableIsBlockedConversationInput = _rxIsBlockedConversationInput,
                observableEmoticonItemResource = _rxEmoticonItemResource,
                observableChatTypeMetaData = _rxChatTypeMetaDataForTiaraLog,
                dragDropHandler = _dragDropHandler,
            });
            // Disposed together with this view model.
            Disposables.Add(_conversationMessageViewVM);
            // The user context is null without a model. The reply stream links the two view
            // models, so replies started in the message view reach the input view model.
            _conversationInputViewVM = new ConversationInputViewVM(conversationModel?.UserContext, _rxConversationModel, _conversationMessageViewVM.ObservableReplyMode);
            Disposables.Add(_conversationInputViewVM);
            // Input toasts are stored and announced for the window to show.
            Disposables.Add(_conversationInputViewVM.ShowToast.Subscribe(toastConfig =>
            {
                _toastConfig = toastConfig;
                RaisePropertyChanged(nameof(ToastConfig));
            }));
            // Dropped files are sent as the attach button sends them; the refused ones are named in a toast.
            Disposables.Add(_dragDropHandler.ObservableDragDropFileList.Subscribe(files => files.ForEach(_conversationInputViewVM.SendFile)));
            // The refused names are joined with ", " after a fixed prefix. Example: a.exe and
            // b.bat give the prefix followed by "a.exe, b.bat".
            Disposables.Add(dragDropHandler.ObservableRefusedFileList.Subscribe(names =>
            {
                _toastConfig = new ToastConfig { ContentMsg = "보낼 수 없는 파일입니다: " + string.Join(", ", names) };
                RaisePropertyChanged(nameof(ToastConfig));
            }));
            // The invite command reads the model when it runs, so it opens the member picker for
            // the conversation current at that moment.
            _rxInviteCommand = new RxProperty<ICommand>(new RxCommand(() => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateSelectMemberPicker(_rxConversationModel.Value.UserContext, _rxConversationModel.Value))));
            Disposables.Add(GlobalApp.Signal.SubscribeEvent<BizTalk.Core.ViewSignal.LeaveConversation>(signal =>
            {
                // Only a confirmed leave of this window's own conversation closes it.
                if (signal.Response.IsSuccess && signal.ConversationId == _rxConversationModel.Value?.Id)
                    CloseWindows();
            }));
        }

        /// <summary>
        /// ConversationWindow sets these as the DataContexts of its two views.
        /// </summary>
        public ConversationMessageViewVM ConversationMessageViewVM => _conversationMessageViewVM;

        public ConversationInputViewVM ConversationInputViewVM => _conversationInputViewVM;

        /// <summary>
        /// Opens the conversation's notices.
        /// </summary>
        public ICommand OnShowNoticeCommand => new RxCommand(OnShowNoticeHandler);

        /// <summary>
        /// ConversationWindow listens for this property name and shows the toast.
        /// </summary>
        public IToastConfig ToastConfig => _toastConfig;

        public bool IsTopMostWindow => _isTopMostWindow;

        /// <summary>
        /// The conversation's notifications are off.
        /// </summary>
        public bool IsNotificationOff => _rxConversationSettings.Value.IsNotificationOff;

        /// <summary>
        /// The constructor sets _rxInviteCommand, so after construction this returns the invite
        /// command.
        /// </summary>
        public ICommand OnInviteCommand => _rxInviteCommand?.Value;

        /// <summary>
        /// Null while _rxShowConfigCommand holds no value.
        /// </summary>
        public ICommand OnShowConfigCommand => _rxShowConfigCommand?.Value;

        /// <summary>
        /// The rows of the window's menu: those of the conversation, or of one not created yet.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<EpWpfBase.Models.MenuModel.IMenuModel> ContextMenuItems => _rxConversationModel.Value != null
            ? new ConversationWindowContextMenuBuilder(_rxConversationModel.Value.UserContext, _rxConversationModel.Value, _rxConversationSettings.Value, this).MenuItems
            : new PreConversationWindowContextMenuBuilder(_rxPreConversationModel.Value, this).MenuItems;

        /// <summary>
        /// Toggles the flag and announces it for bindings.
        /// </summary>
        public ICommand OnAlwaysOnTopCommand => _onAlwaysOnTopCommand ?? (_onAlwaysOnTopCommand = new RxCommand(() =>
        {
            _isTopMostWindow = !_isTopMostWindow;
            RaisePropertyChanged(nameof(IsTopMostWindow));
        }));

        /// <summary>
        /// Turns the conversation's notifications off, or on again.
        /// </summary>
        public ICommand OnChangedNotificationCommand => _onChangedNotificationCommand ?? (_onChangedNotificationCommand = new RxCommand(() =>
        {
            // The settings are replaced by a new object carrying only the flipped flag.
            // ContextMenuItems is announced so the menu is built again with the new settings.
            _rxConversationSettings.Value = new ConversationSettings { IsNotificationOff = !_rxConversationSettings.Value.IsNotificationOff };
            RaisePropertyChanged(nameof(IsNotificationOff));
            RaisePropertyChanged(nameof(ContextMenuItems));
        }));

        public void OnShowAIBotPageHandler()
        {
            // Needs a model; opens the AI bot page window for its id.
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateAIBotPageWindow(_rxConversationModel.Value.Id));
        }

        public void OnShowNoticeHandler()
        {
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationNoticeWindow(_rxConversationModel.Value.UserContext, _rxConversationModel.Value.Id));
        }

        public void OnImageCollectionViewHandler()
        {
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationImageLinkCollectionWindow(_rxConversationModel.Value.Id));
        }

        public void OnFileCollectionViewHandler()
        {
            GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationImageLinkCollectionWindow(_rxConversationModel.Value.Id));
        }

        /// <summary>
        /// Asks the service to take the user out of the conversation; the window closes when it has.
        /// </summary>
        public void OnExitConversationHandler()
        {
            // Needs a model. The window stays open until the constructor's LeaveConversation
            // handler sees success.
            GlobalApp.Request.LeaveConversation(GlobalApp.JobManager.MainJobServer, _rxConversationModel.Value.UserContext, _rxConversationModel.Value.Id);
        }

        /// <summary>
        /// Shows the conversation's id in a toast.
        /// </summary>
        public void OnShowDebugInfoHandler()
        {
            // Without a model, the id part of the text is empty.
            _toastConfig = new ToastConfig { ContentMsg = $"ConversationId: {_rxConversationModel.Value?.Id}" };
            RaisePropertyChanged(nameof(ToastConfig));
        }
    }
}
