/*
 * A toast config for a new message, always of type NewMessage at the bottom-right popup position.
 * It carries the conversation settings, the message entity and the toast's id.
 */
using System.Windows;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Model;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.Resources.Controls.Toast
{
    public class NewMessageToastConfig : IToastConfig
    {
        #region Fields
        private readonly long _toastId;
        private readonly ConversationSettings _conversationSettings;
        private readonly IMessageEntity _messageEntity;
        #endregion

        #region Properties
        public ToastType Type => ToastType.NewMessage;

        public ToastPositionEx Position => ToastPositionEx.BottomRightPopup;

        public long ToastId => _toastId;
        #endregion
    }
}
