/*
 * Lists what a view model may ask of a view that shows it: unbinding, closing its window, modal
 * dimming, and finding the window or the root presenter. The root form adds message boxes,
 * minimizing and size adjusting. BaseWindowViewModel sends these to every root presenter it is
 * shown in.
 */
using BizTalk.Resources.Controls.BlockingMessageBox;
using System;
using System.Windows;

namespace BizTalk.MVVM
{

    public interface IRootViewPresenter : IViewPresenter
    {
        void ShowMessageBox(NonDisposableBaseViewModel source, ButtonType btnType, string title, string subTitle, string msg, Action<MessageBoxResult> callback = null);
        void WindowMinimize(NonDisposableBaseViewModel source);
        void WindowAdjustSize(NonDisposableBaseViewModel source);
    }
    public interface IViewPresenter
    {
        void ForceUnbindViewModel(NonDisposableBaseViewModel baseViewModel);
        void CloseWindow(NonDisposableBaseViewModel source, bool bByKeyboardInput);
        bool DimmedByModalPopup { get; }
        void DimByModalPopup(object requestObject, bool bDim);

        System.Windows.Window GetWindow(NonDisposableBaseViewModel source);
        IRootViewPresenter RootViewPresenter { get; }
    }
}
