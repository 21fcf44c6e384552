using System;
using System.Reactive.Disposables;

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
    }
}
