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


        /// <summary>
        /// Set when the list should be brought to its bottom once loading settles.
        /// </summary>
        bool IsNeedToScrollBottom { get; set; }

        /// <summary>
        /// The first message not read when the conversation was opened; null until it is found.
        /// </summary>
        IMessageBubble ItemUnreadThreadView { get; }

        void UpdateNewMessagePreviewData(IMessageBubble bubble);
        void UpdateReadMessageID();
        void ResetConversationMessageCollectionFrom(BizTalk.Resources.Controls.ScrollPosition position);

        /// <summary>
        /// Loads the messages beyond the list's end at the position.
        /// </summary>
        void LoadMoreMessagesFrom(BizTalk.Resources.Controls.ScrollPosition position);
        void InitItemUnreadThreadView();
        void ScrollToSilentOrForced(IMessageBubble bubble);

        /// <summary>
        /// Runs after every load or scroll of the list, once the bubbles are in place.
        /// </summary>
        System.Threading.Tasks.Task CompleteBubbleChangedToConversationListBox(System.Windows.Controls.ListBox listBox, BizTalk.Resources.Controls.ListBoxContainerEventArgs args);

        /// <summary>
        /// True once the view model is gone, so work it started stops.
        /// </summary>
        bool IsTaskCancel();
    }
}
