/*
 * Gives a task assignee row a single menu item that hands the row to a delete callback. The task
 * is held through a weak reference, so the menu does not keep it in memory. Each opening enables
 * the item only while the task still exists, and the command checks again before calling back.
 */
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
using BizTalk.Main.Tasks.Model;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;
using BizTalk.Reviewr.Chat.CreateThreadModal.ViewModel;
using GalaSoft.MvvmLight.Command;
using static EpBase.Rx.RxHelper;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class TaskUserContextMenuHandler : IUserInputContextMenuHandler
    {
        private readonly IUserContext _userContext;
        private readonly Action<ITaskUserDecorator> _deleteAssigneeCallback;
        /// <summary>
        /// Weak, so rows and menus that outlive their task do not keep it alive.
        /// </summary>
        private readonly WeakReference<TaskItemModel> _taskItemModel;

        public TaskUserContextMenuHandler(IUserContext userContext, TaskItemModel taskItemModel, Action<ITaskUserDecorator> deleteAssigneeCallback)
        {
            _userContext = userContext;
            _taskItemModel = new WeakReference<TaskItemModel>(taskItemModel);
            _deleteAssigneeCallback = deleteAssigneeCallback;
        }

        public ICollection<Control> CreateContextMenuItemsOrNull(Window sourceWindow, IInteractiveUserVM userVM, IRxUserModel rxUserModel, CompositeDisposable disposables)
        {
            // keepTargetAlive makes the command hold a strong reference to this lambda, so the
            // command keeps working when nothing else holds the closure.
            var deleteAssigneeCommand = new RelayCommand(() =>
            {
                // If the task is gone by the time of the click, the command does nothing, even if
                // the item was enabled when the menu opened. A row that is not an
                // ITaskUserDecorator reaches the callback as null.
                if (_taskItemModel.TryGetTarget(out _))
                    _deleteAssigneeCallback(userVM as ITaskUserDecorator);
            }, keepTargetAlive: true);
            // The header is fixed text; the window, the user model and the disposables do not
            // change the item.
            return new List<Control> { new MenuItem { Header = "담당자 삭제", Command = deleteAssigneeCommand } };
        }

        /// <summary>
        /// The items are on only while the task is still there.
        /// </summary>
        public void UpdateContextMenuItems(Window sourceWindow, ICollection<Control> contextMenuItems, IInteractiveUserVM userVM)
        {
            // Checked once, so every item gets the same state for this opening.
            var hasTask = _taskItemModel.TryGetTarget(out _);
            foreach (var menuItem in contextMenuItems)
                menuItem.IsEnabled = hasTask;
        }

        /// <summary>
        /// The assignee menu has no items that wait for data, so nothing is added.
        /// </summary>
        public Task CreateAndAddAdditionalMenuItemsToAsync(Window sourceWindow, ICollection<Control> sourceMenuItems, IInteractiveUserVM userVM)
        {
            return Task.CompletedTask;
        }
    }
}
