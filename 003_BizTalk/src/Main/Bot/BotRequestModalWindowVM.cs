/*
 * View model of the bot request modal: the message and conversation ids, the user context, the
 * modal block and its message blocks, and accept and decline commands.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using BizTalk.MVVM;

namespace BizTalk.Main.Bot
{
    public class BotRequestModalWindowVM : BaseWindowViewModel
    {
        #region Fields
        private long _messageId;
        private long _conversationId;
        private IUserContext _userContext;
        private IModalBlockEntity _modalBlock;
        private ObservableCollection<IMessageBlock> _blocks;
        private ICommand _onAcceptButtonCommand;
        private ICommand _onDeclineButtonCommand;
        #endregion Fields
    }
}
