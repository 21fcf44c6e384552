/*
 * A row layer that exposes the row it wraps, shares that row's parameter, and is cleaned up
 * through ICleanup.
 */
using System.Reactive.Linq;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface
{
    public interface IUserVMDecorator : ICleanup
    {
        IInteractiveUserVM BaseVM { get; }
        IUserVmItemParam Param { get; set; }
    }
}
