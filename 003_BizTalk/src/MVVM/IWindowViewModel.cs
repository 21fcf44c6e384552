/*
 * Lists the window lifecycle hooks a window's view model gets, from initialization to close. The
 * closing hook can cancel the close through its out flag, and the activate hook says whether the
 * window may be activated.
 */
using BizTalk.Resources.Controls;

namespace BizTalk.MVVM
{
    /// <summary>
    /// Defines the <see cref="IWindowViewModel" />
    /// </summary>
    interface IWindowViewModel : IWindowTitleBarViewModelProvider
    {
        #region Methods

        void Window_OnInitialized();

        void Window_OnSourceInitialized(IViewPresenter viewPresenter);

        void Window_OnClosing(IViewPresenter viewPresenter, out bool bCancelClose);

        void Window_OnClosed(IViewPresenter viewPresenter);

        void Window_SizeChanged();

        bool Window_Activate();

        #endregion
    }
}
