using System;
using System.Reactive.Disposables;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.MVVM
{
    /// <summary>
    /// BaseViewModel은 ViewModel을 위한 가상 클래스이다.
    /// </summary>
    public abstract partial class BaseViewModel : NonDisposableBaseViewModel, IDisposable
    {
        #region Fields

        private bool _disposed;

        /// <summary>
        /// BaseViewModel 종료시 자동으로 해제 될 Disposable
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable;
        /// <summary>
        /// Cancelled on disposal so work tied to this view model can stop with it.
        /// </summary>
        private readonly CancellationDisposable _cancellationDisposable;

        /// <summary>
        /// 이벤트 핸들러 해제용 
        /// </summary>
        private readonly CompositeDisposable _compDisposableForTargetEvent;

        #endregion

        protected BaseViewModel()
        {
            _compositeDisposable = new CompositeDisposable();
            _cancellationDisposable = new CancellationDisposable();
            _compDisposableForTargetEvent = new CompositeDisposable();
        }

        /// <summary>
        /// A view model that works for the signed-in user of userContext.
        /// </summary>
        protected BaseViewModel(IUserContext userContext) : base(userContext)
        {
            _compositeDisposable = new CompositeDisposable();
            _cancellationDisposable = new CancellationDisposable();
            _compDisposableForTargetEvent = new CompositeDisposable();
        }

        /// <summary>
        /// Disposed with the view model.
        /// </summary>
        public CompositeDisposable Disposables => _compositeDisposable;

        /// <summary>
        /// Cancelled when the view model is disposed.
        /// </summary>
        public CancellationToken CancellationToken => _cancellationDisposable.Token;

        public virtual string Header => string.Empty;

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the current one.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;
            if (disposing)
            {
                _cancellationDisposable.Dispose();
                _compDisposableForTargetEvent.Dispose();
                _compositeDisposable.Dispose();
            }
        }
    }
}
