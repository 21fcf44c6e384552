using BizTalk.Core;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Main.Conversation;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Setting;
using BizTalk.SelectMember.SelectMemberPicker;
using BizTalk.Windows;

namespace BizTalk
{
    /// <summary>
    /// The program's shared services, the same for every window.
    /// </summary>
    public static partial class GlobalApp
    {
        /// <summary>
        /// The client's settings as the service handed them.
        /// </summary>
        public static AppClient Client { get; } = new AppClient();

        /// <summary>
        /// State of the views that outlives a single window.
        /// </summary>
        public static AppUiState UiState { get; } = new AppUiState();

        /// <summary>
        /// Answers of the service, handed to every view that subscribed to their kind.
        /// </summary>
        public static AppSignal Signal { get; } = new AppSignal();

        /// <summary>
        /// Requests to the service; each answer comes back through Signal.
        /// </summary>
        public static AppRequest Request { get; } = new AppRequest(Signal);

        public static JobManager JobManager { get; } = new JobManager();

        public static WindowSystem WindowSystem { get; } = CreateWindowSystem();

        private static WindowSystem CreateWindowSystem()
        {
            var windowSystem = new WindowSystem();
            windowSystem.Register(WindowType.ConversationWindow, param => new ConversationWindow((WindowParam)param));
            windowSystem.Register(WindowType.ForwardMessage, param => CreateForwardMessageWindow((WindowParam)param));
            windowSystem.Register(WindowType.DocumentWindow, param => new DocumentWindow(param));
            windowSystem.Register(WindowType.ConversationLongTextViewer, param => new ConversationLongTextViewer((WindowParam)param));
            windowSystem.Register(WindowType.EmojiReactionWindow, param => new EmojiReactionWindow((WindowParam)param));
            windowSystem.Register(WindowType.ConversationShowAllContents, param => new ConversationShowAllContentsWindow((WindowParam)param));
            windowSystem.Register(WindowType.SettingWindow, param => new SettingWindow(param));
            windowSystem.Register(WindowType.SettingPincodeWindow, param => new Setting.SettingSecurity.SettingSecurityPinCodeWindow(param));
            RegisterMemberWindows(windowSystem);
            windowSystem.Register(WindowType.ContentsWindow, param => new ContentsWindow(param));
            windowSystem.Register(WindowType.ConversationShowNotice, param => new ConversationNoticeWindow((WindowParam)param) { DataContext = new ConversationNoticeWindowVM((IUserContext)param.OptionalParam, param.OptionalValueTypeParam) });
            windowSystem.Register(WindowType.SelectMemberPicker, param => new SelectMemberPickerWindow((WindowParam)param) { DataContext = new SelectablePickerViewModel((IUserContext)param.OptionalParam_2, param.OptionalParam as BizTalk.Core.Model.Interface.IConversationModel) });
            return windowSystem;
        }
    }
}
