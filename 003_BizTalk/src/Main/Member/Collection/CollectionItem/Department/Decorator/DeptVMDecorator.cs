/*
 * Base for decorators of department rows. It wraps an IDeptVM, forwards every department property
 * to it, and points the wrapped row's Decorator back at itself. It raises the wrapped row's
 * property changes as its own. Subclasses add behaviour on top, such as selection, while the
 * wrapped row keeps the data.
 */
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
using System.Collections.Generic;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator
{
    public class DeptVMDecorator : ViewModelBase, IDeptVM, IVirtualizingViewModel, ICleanup, IDecoratable, IDeptVMDecorator
    {
        #region Fields

        protected bool disposedValue = false;

        private readonly IDeptVM _baseVM;
        
        /// <summary>
        /// Set by an outer decorator that wraps this one; null while this is the outermost layer.
        /// </summary>
        private IDecoratable _decorator = null;

        protected bool _isVirtualizingLoad = false;

        /// <summary>
        /// Subscriptions made while the row is realised. Clear on unload disposes them, and the set
        /// stays usable for the next load.
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload = new CompositeDisposable();

        #endregion

        #region Constructor

        /// <summary>
        /// Wraps the view model, which points back at this decorator; its changes are told as
        /// this decorator's.
        /// </summary>
        public DeptVMDecorator(IDeptVM baseVM)
        {
            _baseVM = baseVM;
            _baseVM.Decorator = this;
            // Relays each change under the same property name, so bindings on the decorator follow
            // the wrapped row.
            _baseVM.PropertyChanged += (sender, e) => RaisePropertyChanged(e.PropertyName);
        }

        #endregion

        #region Properties

        public IDeptVM BaseVM => _baseVM;

        public IDecoratable Decorator
        {
            get => _decorator;
            set => _decorator = value;
        }

        public long Id => _baseVM.Id;
        public long DeptId => _baseVM.DeptId;
        public long SpaceId => _baseVM.SpaceId;
        public string DisplayName => _baseVM.DisplayName;
        public int? UserCount => _baseVM.UserCount;
        public bool? IsFavorite => _baseVM.IsFavorite;
        public string AncestorDept => _baseVM.AncestorDept;
        public SpaceType SpaceType => _baseVM.SpaceType;
        public bool? HasChild => _baseVM.HasChild;
        public IEnumerable<ILinkedDepartmentEntity> Ancestors => _baseVM.Ancestors;
        public IDepartmentModel DeptModel => _baseVM.DeptModel;

        #endregion

        #region Methods

        public void Virtualizing_Unload()
        {
            // Unloads this layer first, then the wrapped row, so each layer releases its own
            // subscriptions.
            _isVirtualizingLoad = false;
            _disposablesVirtualizingUnload.Clear();
            _baseVM.Virtualizing_Unload();
        }

        #endregion
    }
}
