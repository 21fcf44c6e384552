/*
 * Lets a virtualizing list tell an item's view model that its element left the screen.
 */
namespace BizTalk.MVVM
{
    public interface IVirtualizingViewModel
    {
        void Virtualizing_Unload();
    }
}
