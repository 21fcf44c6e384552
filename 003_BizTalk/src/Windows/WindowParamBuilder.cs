using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Resources.Controls.Toast;

namespace BizTalk.Windows
{
    /// <summary>
    /// Makes the window params that WindowSystem opens windows from.
    /// </summary>
    public static class WindowParamBuilder
    {
        /// <summary>
        /// A toast of the active window.
        /// </summary>
        public static WindowParam CreateToasterWindow(IToastConfig toastConfig)
        {
            return new WindowParam { WindowType = WindowType.ToasterWindow, OptionalParam = toastConfig };
        }

        /// <summary>
        /// The images, files and links shared in a conversation.
        /// </summary>
        public static WindowParam CreateConversationImageLinkCollectionWindow(long conversationId)
        {
            return new WindowParam { WindowType = WindowType.ConversationShowAllContents, OptionalValueTypeParam = conversationId };
        }

        /// <summary>
        /// The members' emoji reactions to a message.
        /// </summary>
        public static WindowParam CreateEmojiReactionWindow(object messageBubble)
        {
            return new WindowParam { WindowType = WindowType.EmojiReactionWindow, OptionalParam = messageBubble };
        }

        /// <summary>
        /// The whole text of a long message.
        /// </summary>
        public static WindowParam CreateConversationLongTextViewer(object longTextModel)
        {
            return new WindowParam { WindowType = WindowType.ConversationLongTextViewer, OptionalParam = longTextModel };
        }

        /// <summary>
        /// A feed a message previews.
        /// </summary>
        public static WindowParam CreateFeedDetailWindow(long feedId)
        {
            return new WindowParam { WindowType = WindowType.FeedDetailWindow, OptionalValueTypeParam = feedId };
        }

        /// <summary>
        /// Forwarding a message to other conversations, or to the user's own, in the team of the
        /// user whose conversation holds it.
        /// </summary>
        public static WindowParam CreateForwardMessageWindow(object messageBubble, bool toMe)
        {
            return new WindowParam { WindowType = WindowType.ForwardMessage, OptionalParam = messageBubble, OptionalValueTypeParam = toMe ? 1 : 0, SelectedTeam = TeamOf(messageBubble), Team = new BizTalk.Core.Profile.Context.Team.TeamContext(TeamOf(messageBubble)) };
        }

        /// <summary>
        /// The image viewer on the image of a message, in front of the window it was clicked in,
        /// in the team of the user whose conversation holds it.
        /// </summary>
        public static WindowParam CreateContentsWindow(object messageBubble, System.Windows.Window owner)
        {
            return new WindowParam { WindowType = WindowType.ContentsWindow, OptionalParam = messageBubble, Owner = owner, SelectedTeam = TeamOf(messageBubble) };
        }

        /// <summary>
        /// The document window on the file of a message, in the team of the user whose
        /// conversation holds it.
        /// </summary>
        public static WindowParam CreateDocumentWindow(object messageBubble)
        {
            return new WindowParam { WindowType = WindowType.DocumentWindow, OptionalParam = messageBubble, SelectedTeam = TeamOf(messageBubble) };
        }

        /// <summary>
        /// The team of the user whose conversation holds the message.
        /// </summary>
        private static long TeamOf(object messageBubble)
        {
            return ((Main.Conversation.BaseBubble)messageBubble).UserContext.SpaceId;
        }

        /// <summary>
        /// The notices of a conversation, for the user whose conversation it is.
        /// </summary>
        public static WindowParam CreateConversationNoticeWindow(IUserContext userContext, long conversationId)
        {
            return new WindowParam { WindowType = WindowType.ConversationShowNotice, OptionalParam = userContext, OptionalValueTypeParam = conversationId };
        }

        /// <summary>
        /// The page of the conversation's AI bot.
        /// </summary>
        public static WindowParam CreateAIBotPageWindow(long conversationId)
        {
            return new WindowParam { WindowType = WindowType.AIBotPageWindow, OptionalValueTypeParam = conversationId };
        }

        /// <summary>
        /// The settings of the signed-in user of the context.
        /// </summary>
        public static WindowParam CreateSettingWindow(IUserContext userContext)
        {
            return new WindowParam { WindowType = WindowType.SettingWindow, OptionalParam = userContext };
        }

        /// <summary>
        /// The PIN window of the security setting page, with the view model of its flow.
        /// </summary>
        public static WindowParam CreateSettingPincodeWindow(object pincodeVM)
        {
            return new WindowParam { WindowType = WindowType.SettingPincodeWindow, OptionalParam = pincodeVM };
        }

        /// <summary>
        /// The window of a conversation.
        /// </summary>
        public static WindowParam CreateConversationWindow(IConversationModel conversationModel)
        {
            return new WindowParam { WindowType = WindowType.ConversationWindow, OptionalParam = conversationModel };
        }

        /// <summary>
        /// The member picker of the user: it starts a conversation with the members picked, or,
        /// given an open conversation, invites them to it.
        /// </summary>
        public static WindowParam CreateSelectMemberPicker(IUserContext userContext, IConversationModel conversationModel)
        {
            return new WindowParam { WindowType = WindowType.SelectMemberPicker, OptionalParam = conversationModel, OptionalParam_2 = userContext };
        }
    }
}
