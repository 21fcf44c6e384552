using BizTalk.MVVM;

namespace BizTalk.Main.Conversation.Popups.Voice
{
    /// <summary>
    /// The view that records a voice message.
    /// </summary>
    public class VoiceRecorderView : BaseUserControl
    {
    }
}
