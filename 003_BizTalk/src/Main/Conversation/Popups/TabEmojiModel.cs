/*
 * One reaction tab: the emoji name and the users who reacted, whose rows it disposes along with
 * itself.
 */
using BizTalk.Emoticon;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.MVVM;
using EpBase;
using EpBase.Entity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace BizTalk.Main.Conversation.Popups {
    public class TabEmojiModel : IDisposable {
        private readonly string _emojiName;
        private readonly DrawingImage _emojiImage;
        private readonly ObservableCollection<IInteractiveUserVM> _users;
        private bool _disposed;

        public TabEmojiModel(string emojiName, IEnumerable<IInteractiveUserVM> users)
        {
            _emojiName = emojiName;
            // Enumerates the users once into a new collection; with a lazy Select, that is when
            // the rows are made.
            _users = new ObservableCollection<IInteractiveUserVM>(users);
        }

        public string EmojiName => _emojiName;

        public ObservableCollection<IInteractiveUserVM> Users => _users;

        /// <summary>
        /// Releases the user rows of the tab.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            // Set before the loop, so a second call returns at once.
            _disposed = true;
            foreach (var user in _users)
                user.Dispose();
            // Cleared after disposal so the tab no longer holds disposed rows.
            _users.Clear();
        }
    }
}
