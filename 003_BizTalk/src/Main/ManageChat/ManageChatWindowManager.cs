using System.Linq;
using System.Windows;
using BizTalk.Main.Conversation;

namespace BizTalk.Main.ManageChat
{
    /// <summary>
    /// Keeps track of the conversation windows of a user context.
    /// </summary>
    public class ManageChatWindowManager
    {
        /// <summary>
        /// The conversation window on top: the active one, else the last opened of those shown;
        /// null when none is shown.
        /// </summary>
        public Window GetTopWindow()
        {
            var chatWindows = Application.Current?.Windows.OfType<ConversationWindow>().Where(w => w.IsVisible).ToList();
            return chatWindows?.FirstOrDefault(w => w.IsActive) ?? chatWindows?.LastOrDefault();
        }
    }
}
