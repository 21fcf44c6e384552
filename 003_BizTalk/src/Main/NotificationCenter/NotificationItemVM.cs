/*
 * A user row for one notification. The base user view model is built for the message's sender, and
 * this class adds the message, its index, a read flag, and a preview title and text.
 */
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Repository.Entity;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.MVVM.Utils;
using BizTalk.Resources.Resx.NOTIFICATION_CENTER;

namespace BizTalk.Main.NotificationCenter
{
    public class NotificationItemVM : InteractiveUserVM
    {
        private string _previewMessageTitle;
        private string _previewMessageText;
        private readonly int _messageIndex;
        private bool _isRead;
        private readonly IMessageEntity _messageEntity;

        /// <summary>
        /// A notification of the message, shown as a row of its sender.
        /// </summary>
        public NotificationItemVM(IUserContext userContext, IMessageEntity messageEntity, int messageIndex, IUserVMPolicy policy, IInteractiveUserVMHandler handler)
            : base(userContext, messageEntity.SenderId, policy, handler)
        {
            // SenderId is read for the base call before this line, so a null message fails before
            // anything is stored.
            _messageEntity = messageEntity;
            // Stored as given; nothing here checks the index against a list.
            _messageIndex = messageIndex;
        }
    }
}
