using System;
using System.Runtime.CompilerServices;
using BizTalk.Common.General;
using BizTalk.Common.Setting.Context.UserSetting;
using BizTalk.Core.DataModel.Util;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Drive;
using BizTalk.Main.Member.Chat.ChatRoom.View;
using BizTalk.Main.Member.Chat.ChatRoom.ViewModel.RegistedChatRoom;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Main.Task.Model;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;
using BizTalk.Reviewr.Chat.CreateThreadModal.ViewModel;
using GalaSoft.MvvmLight.Command;
using static EpBase.Rx.RxHelper;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class TaskUserContextMenuHandler : IUserInputContextMenuHandler
    {
        private readonly IUserContext _userContext;
        /// <summary>
        /// Called with the decorator whose assignee is to be removed.
        /// </summary>
        private readonly Action<ITaskUserDecorator> _deleteAssigneeCallback;
        /// <summary>
        /// A weak reference, so the context menu does not keep the task item alive. The target may
        /// already be collected when a menu command runs.
        /// </summary>
        private readonly WeakReference<TaskItemModel> _taskItemModel;
    }
}
