/*
 * View model of the reactions popup: one TabEmojiModel per reaction of a message bubble, a
 * selected tab index, and disposal of the tabs.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using EpBase.Entity;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace BizTalk.Main.Conversation.Popups {
    internal class EmojiReactionWindowVM : BaseWindowViewModel {
        private readonly long _messageId;
        private readonly long _conversationId;
        private readonly Window _window;
        private IConversationModel _myConversationModel;
        private InteractiveUserVMFactory _chatMemberUserVMFactory;
        private readonly ObservableCollection<TabEmojiModel> _tabEmojiList;
        private int _selectTabIndex;

        /// <summary>
        /// One tab per reaction of the bubble, listing the users who gave it.
        /// </summary>
        public EmojiReactionWindowVM(IMessageBubble bubble)
        {
            _messageId = bubble.MessageId;
            _conversationId = bubble.ConversationId;
            _chatMemberUserVMFactory = new InteractiveUserVMFactory();
            // Each Key names a tab, and each user in its Value becomes a row from the factory. The
            // TabEmojiModel constructor enumerates the users, so the rows are made here. A null
            // Reactions yields no tabs. Example: {a: [u1, u2], b: [u3]} gives two tabs, with two
            // rows and one row.
            _tabEmojiList = new ObservableCollection<TabEmojiModel>(bubble.Reactions?.Select(reaction =>
                new TabEmojiModel(reaction.Key, reaction.Value.Select(_chatMemberUserVMFactory.Create))) ?? Enumerable.Empty<TabEmojiModel>());
        }

        public ObservableCollection<TabEmojiModel> TabEmojiList => _tabEmojiList;

        public int SelectTabIndex { get => _selectTabIndex; set => SetProperty(ref _selectTabIndex, value); }

        protected override void Dispose(bool disposing)
        {
            // Tabs are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                foreach (var tab in _tabEmojiList)
                    tab.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
