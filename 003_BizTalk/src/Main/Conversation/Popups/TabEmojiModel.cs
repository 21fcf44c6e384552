using BizTalk.Emoticon;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.MVVM;
using EpBase;
using EpBase.Entity;
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace BizTalk.Main.Conversation.Popups {
    /// <summary>
    /// One reaction tab: an emoji name, its image and the users who chose it.
    /// </summary>
    public class TabEmojiModel : IDisposable {
        private readonly string _emojiName;
        private readonly DrawingImage _emojiImage;
        private readonly ObservableCollection<IInteractiveUserVM> _users;
        /// <summary>
        /// Keeps Dispose idempotent, so a second call does nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Releases the user rows of the tab.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
            foreach (var user in _users)
                user.Dispose();
            _users.Clear();
        }
    }
}
