/*
 * A user action that toggles a user as a favourite by broadcasting a message instead of changing
 * anything itself. The base class checks the can-execute property and the disposed state before it
 * calls Do. Do then sends a ToggleFavoriteMessage with the current user context, the target user's
 * id, the window that had focus, and the page and action names. Whether anything changes depends
 * on which recipients are registered for that message.
 */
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
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Member.RobbyUserActions
{
    public partial class DefaultUserActionTarget_ToggleFavorite : UserActionTargetBase
    {
        private readonly IRxUserModel _rxUserModel;
        private readonly IRxReadOnlyProperty<bool> _rxCanExecute;
        private Enum _pageName;
        private Enum _actionName;

        /// <summary>
        /// The page and action names tell where the toggle was asked for.
        /// </summary>
        public DefaultUserActionTarget_ToggleFavorite(IRxUserModel rxUserModel, IRxReadOnlyProperty<bool> rxCanExecute, Enum pageName, Enum actionName) : base(rxCanExecute)
        {
            _rxUserModel = rxUserModel;
            // Also passed to the base, which holds the same property and disposes it with the
            // action.
            _rxCanExecute = rxCanExecute;
            _pageName = pageName;
            _actionName = actionName;
        }

        /// <summary>
        /// Asks the window that keeps the favourites to turn the user's favourite on or off.
        /// </summary>
        protected override bool Do(UserInputInfo userActionInfo)
        {
            Messenger.Default.Send(new ToggleFavoriteMessage(UserContext.CurrentContext, _rxUserModel.Id, userActionInfo.FocusWindow, _pageName, _actionName));
            // Reports success as soon as the message is sent, whatever its recipients do with it;
            // the base logs only when Do returns false.
            return true;
        }
    }
}
