/*
 * View model of a message-forward toast shown inside a window. It keeps the conversation id, group
 * flag, content and top margin, plus a conversation-open command. Its style is the
 * MessageForwardToastStyle resource, or null when that resource is absent.
 */
using BizTalk.Resources.Controls.Toast.View;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using System.Windows;
using EpWpfBase.Helper;
using GalaSoft.MvvmLight.Messaging;
using System.Reactive.Linq;
using EpBase.Rx;
using BizTalk.Resources.Controls.Toast.Controls.Converter;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class MessageForwardToastVM : WindowInsideToastVM
    {
        #region Fields

        private readonly long _conversationId;
        private readonly bool _isGroupConv;
        private readonly string _content;
        private readonly Thickness _topMargin;

        private ICommand _onConversationOpenCommand = null;
        #endregion

        public override Style GetToastStyle()
        {
            return FindToastStyle("MessageForwardToastStyle");
        }
    }
}
