using System.Collections.ObjectModel;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// Items a list shows for the user to select among.
    /// </summary>
    public partial class SelectableObservableItemCollection<T> : ObservableCollection<T>
    {
    }
}
