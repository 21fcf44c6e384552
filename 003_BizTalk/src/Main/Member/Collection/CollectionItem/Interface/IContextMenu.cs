/*
 * A list entry that supplies the items of its context menu.
 */
using System.Collections.ObjectModel;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IContextMenu

    {
        #region Properties

        ObservableCollection<object> ContextMenu { get; }

        #endregion
    }
}
