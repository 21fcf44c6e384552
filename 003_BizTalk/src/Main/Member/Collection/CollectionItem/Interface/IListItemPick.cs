/*
 * A pick-list entry: its id, whether it is picked or was picked before, and whether it is dimmed.
 */
using System.ComponentModel;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IListItemPick : INotifyPropertyChanged
    {
        #region Properties

        long Id { get; }
        bool IsAlreadySelected { get; }
        bool IsSelected { set; get; }
        bool IsListBoxItemDimmed { get; }

        #endregion
    }
}
