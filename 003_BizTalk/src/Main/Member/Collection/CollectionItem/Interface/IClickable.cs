/*
 * A list entry with a command the view runs on a double click.
 */
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IClickable
    {
        #region Properties

        ICommand OnItemDoubleClickedCommand { get; }

        #endregion
    }
}
