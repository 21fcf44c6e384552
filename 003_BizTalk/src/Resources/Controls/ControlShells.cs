using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// The turning circle shown while a window waits for work to finish.
    /// </summary>
    public class LoadingCircle : ProgressBar
    {
    }

    /// <summary>
    /// Page shown in place of a view when the network cannot be reached.
    /// </summary>
    public class NetworkErrorPageVM : BaseViewModel
    {
    }

    /// <summary>
    /// Receives what the window title bar asks of its window.
    /// </summary>
    public interface IWindowTitleBarDelegate
    {
    }

    /// <summary>
    /// Gives the view model of a window's title bar.
    /// </summary>
    public interface IWindowTitleBarViewModelProvider
    {
    }
}
