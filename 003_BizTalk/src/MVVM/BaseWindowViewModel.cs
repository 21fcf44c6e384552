using System.Linq;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast.ViewModel;

namespace BizTalk.MVVM
{
    /// <summary>
    /// 별도 Window를 대표하는 ViewModel
    /// </summary>
    public partial class BaseWindowViewModel : BaseViewModel, IWindowViewModel, IWindowTitleBarViewModelProvider, IWindowTitleBarDelegate
    {
        #region Fields
        private bool _windowClosed;
        private WindowTitleBarVM _myWindowTitleBarVM;

        private IToastVM _toastVM;
        /// <summary>
        /// 타이틀바 숨김 여부
        /// new 제거(TKC-1205)
        /// </summary>
        private readonly bool _hasTitleBar;
        #endregion

        public bool WindowClosed => _windowClosed;

        /// <summary>
        /// The title bar of the windows that show this view model; its buttons act on them.
        /// </summary>
        public WindowTitleBarVM WindowTitleBarVM => _myWindowTitleBarVM ?? (_myWindowTitleBarVM = new WindowTitleBarVM(this));

        public void WindowMinimize(NonDisposableBaseViewModel source)
        {
            foreach (var window in _viewPresenters.OfType<IRootViewPresenter>().ToArray())
                window.WindowMinimize(source);
        }

        public void WindowAdjustSize(NonDisposableBaseViewModel source)
        {
            foreach (var window in _viewPresenters.OfType<IRootViewPresenter>().ToArray())
                window.WindowAdjustSize(source);
        }

        public void CloseWindow(NonDisposableBaseViewModel source, bool bByKeyboardInput)
        {
            foreach (var window in _viewPresenters.OfType<IRootViewPresenter>().ToArray())
                window.CloseWindow(source, bByKeyboardInput);
        }

        public virtual void Window_OnInitialized()
        {
            _windowClosed = false;
        }

        public virtual void Window_OnSourceInitialized(IViewPresenter viewPresenter)
        {
            ViewLoaded(viewPresenter);
        }

        /// <summary>
        /// The base lets every window close.
        /// </summary>
        public virtual void Window_OnClosing(IViewPresenter viewPresenter, out bool bCancelClose)
        {
            bCancelClose = false;
        }

        /// <summary>
        /// The view model of a window ends with the window.
        /// </summary>
        public virtual void Window_OnClosed(IViewPresenter viewPresenter)
        {
            _windowClosed = true;
            ViewUnloaded(viewPresenter);
            Dispose();
        }

        /// <summary>
        /// Called after the window's size changed; a window view model that lays out by size
        /// overrides it.
        /// </summary>
        public virtual void Window_SizeChanged()
        {
        }

        /// <summary>
        /// A window whose view model has closed is not activated again.
        /// </summary>
        public virtual bool Window_Activate()
        {
            return !_windowClosed;
        }

        /// <summary>
        /// Closes every window that shows this view model.
        /// </summary>
        protected void CloseWindows()
        {
            foreach (var presenter in _viewPresenters.ToArray())
                presenter.CloseWindow(this, false);
        }
    }
}
