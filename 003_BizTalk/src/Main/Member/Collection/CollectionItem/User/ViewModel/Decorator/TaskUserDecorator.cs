/*
 * Wraps a row with a done flag and a task status, both given at construction. Neither value ever
 * changes and no change is raised for them, so showing a new status needs a new decorator. Every
 * other member comes from the wrapped row.
 */
using System.Reactive.Disposables;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile.RequestSource.Interface;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Main.Setting;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator
{
    /// <summary>작업에 할당되는 유저에 대한 목록항목 뷰모델.</summary>
    public class TaskUserDecorator : UserVMDecorator, ITaskUserDecorator
    {
        private bool _isDone;
        private TaskStatus _taskStatus;

        public TaskUserDecorator(IInteractiveUserVM baseVM, bool isDone, TaskStatus taskStatus) : base(baseVM)
        {
            _isDone = isDone;
            _taskStatus = taskStatus;
        }

        public bool IsDone => _isDone;
        public TaskStatus TaskStatus => _taskStatus;
    }
}
