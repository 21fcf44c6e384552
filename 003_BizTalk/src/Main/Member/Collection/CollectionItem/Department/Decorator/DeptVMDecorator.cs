using System.Reactive.Disposables;
using BizTalk.MVVM;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Util.Controller.Tiara;
using BizTalk.Util;
using GalaSoft.MvvmLight;
using System.Windows;
using BizTalk.Core.Model.EnumType;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator.Interface;
using BizTalk.Core.Util.Disposable;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Network.Request.Errors;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using EpBase.Disposables;
using EpBase.Extensions.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator
{
    /// <summary>
    /// Base decorator that forwards IDeptVM to a wrapped view model and adds virtualization-aware
    /// subscriptions.
    /// </summary>
    public class DeptVMDecorator : ViewModelBase, IDeptVM, IVirtualizingViewModel, ICleanup, IDecoratable, IDeptVMDecorator
    {
        #region Fields

        /// <summary>
        /// Guards cleanup so it runs once.
        /// </summary>
        protected bool disposedValue = false;

        /// <summary>
        /// Wrapped view model; the IDeptVM members come from it.
        /// </summary>
        private readonly IDeptVM _baseVM;
        
        private IDecoratable _decorator = null;

        /// <summary>
        /// True while the row is realized by the virtualizing panel.
        /// </summary>
        protected bool _isVirtualizingLoad = false;

        /// <summary>
        /// Subscriptions made while realized; disposed on virtual unload so off-screen rows hold
        /// none.
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();

        #endregion
    }
}
