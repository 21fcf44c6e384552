/*
 * A row layer that also exposes IsDone and a TaskStatus, both read-only, on top of the row's own
 * members, so bindings can read the task state from the row itself.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Util;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Drive.Tiara.Payload;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Main.Setting;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface
{
    public interface ITaskUserDecorator : IInteractiveUserVM, IUserVMDecorator
    {
        bool IsDone { get; }
        TaskStatus TaskStatus { get; }
    }
}
