using System;
using GalaSoft.MvvmLight;
using System.Reactive.Disposables;

namespace BizTalk.MVVM
{
    public partial class VirtualizingViewModelBase : ViewModelBase, IDisposable, IVirtualizingViewModel
    {
        #region Fields
        private bool _disposed;
        /// <summary>
        /// _disposablesVirtualizingUnload는 가상화(Virtualize)된 UI Element가 화면에서 사라지면서 Unload될 때 실행된다.(used in XAML)
        /// </summary>
        protected readonly CompositeDisposable _disposablesVirtualizingUnload; // ONLY TO USE IN XAML
        /// <summary>
        /// _disposeBag는 Unload 되지 않는다.
        /// </summary>
        protected readonly CompositeDisposable _disposeBag; // NO USE IN SOURCE

        /// <summary>
        /// Tracks whether the item is currently loaded by the virtualizing list, so unload runs
        /// once per load.
        /// </summary>
        private bool _virtualizingLoaded;
        #endregion Fields

        public VirtualizingViewModelBase()
        {
            _disposablesVirtualizingUnload = new CompositeDisposable();
            _disposeBag = new CompositeDisposable();
        }

        /// <summary>
        /// Called when the list shows the item, so the next unload has work to release.
        /// </summary>
        public void Virtualizing_Load()
        {
            _virtualizingLoaded = true;
        }

        /// <summary>
        /// Releases what was held while the item was shown; the item itself stays usable.
        /// </summary>
        public void Virtualizing_Unload()
        {
            if (!_virtualizingLoaded)
                return;

            _virtualizingLoaded = false;
            _disposablesVirtualizingUnload.Clear();
        }

        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
            _disposablesVirtualizingUnload.Dispose();
            _disposeBag.Dispose();
        }
    }
}
