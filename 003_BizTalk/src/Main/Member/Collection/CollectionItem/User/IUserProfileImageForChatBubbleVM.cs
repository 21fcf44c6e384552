/*
 * Profile image of a chat bubble, which also has a GridMemberBadge visibility.
 */
using System.ComponentModel;
using System.Windows;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IUserProfileImageForChatBubbleVM : IUserProfileImageVM, INotifyPropertyChanged
    {
        #region Properties

        Visibility GridMemberBadgeVisiblity { get; }

        #endregion
    }
}
