/*
 * Keeps the BaseViewModel in the control's DataContext told whether the control is on screen, and
 * passes window requests on to the hosting window. Loaded and Unloaded events are counted so that
 * repeated loads report once. A DataContext swap while the control is loaded moves the
 * registration from the old model to the new one. Dispose unregisters the control at most once.
 */
using System;
using System.Windows.Controls;

namespace BizTalk.MVVM
{
    /// <summary>
    /// BaseViewModel로 DataContextChanged에 대응할 수 없다.
    /// </summary>
    public partial class BaseUserControl : UserControl, IDisposable, IViewPresenter
    {
        #region Fields
        private bool _disposedValue;
        private bool _viewLoaded;
        private bool _viewUnloaded;
        private BaseViewModel _baseViewModel;
        private int _nestedLoadedCount;
        #endregion

        public BaseUserControl()
        {
            DataContextChanged += (s, e) =>
            {
                if (_viewLoaded)
                    _baseViewModel?.ViewUnloaded(this);
                // A DataContext that is not a BaseViewModel, including a plain
                // NonDisposableBaseViewModel, gives null and is told nothing.
                _baseViewModel = e.NewValue as BaseViewModel;
                if (_viewLoaded)
                    _baseViewModel?.ViewLoaded(this);
            };
            Loaded += (s, e) =>
            {
                // Two Loaded events before an Unloaded raise the count to 2, and only the first is
                // reported. The first Unloaded brings the count to 1 and returns; the second
                // brings it to 0 and reports.
                if (_nestedLoadedCount++ > 0)
                    return;
                _viewLoaded = true;
                _viewUnloaded = false;
                _baseViewModel?.ViewLoaded(this);
            };
            Unloaded += (s, e) =>
            {
                // At 0 the count is not decreased, so an extra Unloaded cannot make it negative.
                if (_nestedLoadedCount == 0 || --_nestedLoadedCount > 0)
                    return;
                _viewLoaded = false;
                _viewUnloaded = true;
                _baseViewModel?.ViewUnloaded(this);
            };
        }

        public void ForceUnbindViewModel(NonDisposableBaseViewModel baseViewModel)
        {
            if (DataContext == baseViewModel)
                DataContext = null;
        }

        public void CloseWindow(NonDisposableBaseViewModel source, bool bByKeyboardInput)
        {
            var window = System.Windows.Window.GetWindow(this);
            if (window is IViewPresenter presenter)
                presenter.CloseWindow(source, bByKeyboardInput);
            else
                window?.Close();
        }

        public bool DimmedByModalPopup => (System.Windows.Window.GetWindow(this) as IViewPresenter)?.DimmedByModalPopup ?? false;

        public void DimByModalPopup(object requestObject, bool bDim)
        {
            (System.Windows.Window.GetWindow(this) as IViewPresenter)?.DimByModalPopup(requestObject, bDim);
        }

        public System.Windows.Window GetWindow(NonDisposableBaseViewModel source)
        {
            return System.Windows.Window.GetWindow(this);
        }

        public IRootViewPresenter RootViewPresenter => System.Windows.Window.GetWindow(this) as IRootViewPresenter;

        /// <summary>
        /// Unbinds the view model, which then no longer counts this control as showing it.
        /// </summary>
        public void Dispose()
        {
            if (_disposedValue)
                return;

            _disposedValue = true;
            // A control that was never loaded also gets here; the base ViewUnloaded then finds no
            // record of it and returns.
            if (!_viewUnloaded)
                _baseViewModel?.ViewUnloaded(this);
            _baseViewModel = null;
        }
    }
}
