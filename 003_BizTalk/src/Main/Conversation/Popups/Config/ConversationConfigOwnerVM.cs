/*
 * View model of the owner page: a list of IConfigModel rows, invite and message-control commands,
 * and commands that open the delegate-owner and kick-member popups.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Conversation.Popups.Config.Model.Interface;
using BizTalk.Main.Conversation.Popups.Config.Owner;
using BizTalk.MVVM;
using log4net;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BizTalk.Main.Conversation.Popups.Config {
    public class ConversationConfigOwnerVM : BaseViewModel {
        private static ILog _log;
        private readonly ConversationType _roomType;
        private readonly IConversationModel _conversationModel;
        private IConversationMemberListModel _conversationMemberList;
        /// <summary>
        /// Kept beside the live model, with its own allow-invite command, for the pre-config path.
        /// </summary>
        private readonly PreConversationModel _preConversationModel;
        /// <summary>
        /// Typed as the abstract owner-detail base, so it can hold either popup's view model.
        /// </summary>
        private ConversationConfigOwnerDetailVM _popupVm;
        private ObservableCollection<IConfigModel> _configList;
        private ICommand _onShowMessageControlCommand;
        private ICommand _onSetAllowInviteCommand;
        private ICommand _onSetAllowInvitePreConfigCommand;
        private ICommand _onShowDelegateOwnerCommand;
        private ICommand _onShowKickMemberCommand;
    }
}
