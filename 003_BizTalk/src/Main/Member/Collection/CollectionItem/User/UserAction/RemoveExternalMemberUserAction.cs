using System;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Model.InputModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Invite.Unit;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class RemoveExternalMemberUserAction : UserActionTarget
    {
        /// <summary>
        /// _afterAction receives the item view model once the removal step has run.
        /// </summary>
        private readonly IUserContext _userContext;
        private readonly Action<IInteractiveUserVM> _afterAction;
    }
}
