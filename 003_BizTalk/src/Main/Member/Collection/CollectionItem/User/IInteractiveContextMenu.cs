/*
 * A row with its own context menu: its items, and a hook called as the menu opens.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IInteractiveContextMenu
    {
        #region Public Methods

        void OnContextMenuOpening(object sender, ContextMenuEventArgs e);

        #endregion

        #region Public Properties

        ICollection<Control> ContextMenuItems {get;}

        #endregion
    }
}
