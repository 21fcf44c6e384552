using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Conversation.RobbyUserActions;
using BizTalk.Main.Conversation.RobbyUserActions.Future;
using BizTalk.Main.Conversation.RobbyUserActions.Page;
using BizTalk.Main.Conversation.RobbyUserActions.Popup.Others;
using BizTalk.Main.Conversation.RobbyUserActions.Popup.Others.Forward;
using BizTalk.Main.Conversation.RobbyUserActions.Popup.ShareClip;
using BizTalk.Main.Member.Common.RobbyUserActions;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Util;
using BizTalk.Windows;
using log4net;
using System;
using System.Windows;
using EpBase.Rx;

namespace BizTalk.Main.Member.RobbyUserActions
{
    public partial class DefaultUserActionTarget_ToggleFavorite : UserActionTargetBase
    {
        /// <summary>
        /// Toggles a user's favourite state; whether it can run comes from _rxCanExecute.
        /// </summary>
        private readonly IRxUserModel _rxUserModel;
        private readonly IRxReadOnlyProperty<bool> _rxCanExecute;
        /// <summary>
        /// Stored as Enum so any page or action enum can be passed in.
        /// </summary>
        private Enum _pageName;
        private Enum _actionName;
    }
}
