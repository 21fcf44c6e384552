using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using EpBase.Entity;
using System.Collections.ObjectModel;
using System.Windows;

namespace BizTalk.Main.Conversation.Popups {
    /// <summary>
    /// View model holding one tab per emoji, each with the users who reacted with it.
    /// </summary>
    internal class EmojiReactionWindowVM : BaseWindowViewModel {
        private readonly long _messageId;
        private readonly long _conversationId;
        private readonly Window _window;
        private IConversationModel _myConversationModel;
        private InteractiveUserVMFactory _chatMemberUserVMFactory;
        /// <summary>
        /// One entry per emoji; TabEmojiModel is disposable, so entries removed from here are
        /// theirs to release.
        /// </summary>
        private readonly ObservableCollection<TabEmojiModel> _tabEmojiList;
        private int _selectTabIndex;
    }
}
