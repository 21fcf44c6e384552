using System.Windows;
using BizTalk.Core.Model.Interface;
using BizTalk.UseCase.Conversation;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Lets the message view push its scroll state to the view model and ask it to recompute the
    /// scroll-to-bottom button.
    /// </summary>
    public interface IConversationMessageViewModelDelegate
    {
        ConversationScrollState ScrollPosition { set; }
        bool VisibleScrollBottomButton { get; }
        /// <summary>
        /// Call after each ScrollPosition change; the button is not updated by setting the position
        /// alone.
        /// </summary>
        void TrySet_VisibleScrollBottomButton();

        void RearrangeEmojiPopup();
    }
}
