/*
 * Told by each presenter when it starts or stops showing a view model; BaseUserControl calls both.
 */
namespace BizTalk.MVVM
{
    public interface IViewEvents
    {
        void ViewLoaded(IViewPresenter viewPresenter);
        void ViewUnloaded(IViewPresenter viewPresenter);
    }
}
