/*
 * Keeps what forwarding needs from its caller: the window that owns any dialogs, a delegate that
 * shows a toast, and the user context of the signed-in user.
 */
using System;
using System.Windows;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.Team;
using BizTalk.Core.Profile.Context.User;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Event;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.Input;
using BizTalk.Main.Conversation.Input.Message;
using BizTalk.Main.Conversation.Input.Model;
using BizTalk.OpenApiModel;
using BizTalk.Resources.Controls.Toast;
using GalaSoft.MvvmLight.CommandWpf;
using Ep2UseCase;

namespace BizTalk.Main.ForwardMessage
{
    class ForwardHelper
    {
        private readonly Window                         _owner;
        /// <summary>
        /// A delegate field, called like a method to put a toast on the owner.
        /// </summary>
        private readonly Action<IToastConfig>           ShowToast;
        private readonly IUserContext                   _userContext;
    }
}
