using System.Collections.ObjectModel;

namespace BizTalk.Resources.ObjectModels
{
    /// <summary>
    /// Observable collection of the items a list view shows.
    /// </summary>
    public class ItemObservableCollection<T> : ObservableCollection<T>
    {
    }
}
