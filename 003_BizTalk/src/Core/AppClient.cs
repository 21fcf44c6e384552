using BizTalk.Model;
using GalaSoft.MvvmLight;

namespace BizTalk.Core
{
    /// <summary>
    /// The client as the service knows it.
    /// </summary>
    public class AppClient
    {
        public AppSettings Settings { get; } = new AppSettings();
    }

    /// <summary>
    /// State of the views that outlives a single window.
    /// </summary>
    public class AppUiState
    {
        public ConversationUiState Conversation { get; } = new ConversationUiState();
    }

    /// <summary>
    /// State of the conversation views.
    /// </summary>
    public class ConversationUiState : ObservableObject
    {
        private long _lastJumpToMessageId;

        /// <summary>
        /// The conversation whose view the jump is for; only its views follow it.
        /// </summary>
        public long LastJumpToConversationId { get; set; }

        /// <summary>
        /// The message a conversation view last jumped to; a list opened after that starts there,
        /// 0 to start at the newest.
        /// </summary>
        public long LastJumpToMessageId
        {
            get => _lastJumpToMessageId;
            set => Set(ref _lastJumpToMessageId, value);
        }
    }
}
