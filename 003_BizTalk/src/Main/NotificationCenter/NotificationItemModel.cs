/*
 * Pairs a message entity with a selection flag and its row view model.
 */
using BizTalk.Core.Model.Entity.Interface;
using ImageProcessor.Imaging;

namespace BizTalk.Main.NotificationCenter
{
    public class NotificationItemModel
    {
        private readonly IMessageEntity _messageEntity;
        private bool _isSelected;
        private NotificationItemVM _notificationItemVM;
    }
}
