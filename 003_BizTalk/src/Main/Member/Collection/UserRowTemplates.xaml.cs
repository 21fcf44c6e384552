using System.Windows;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.User;

namespace BizTalk.Main.Member.Collection
{
    /// <summary>
    /// The templates of the user rows of the member lists.
    /// </summary>
    public partial class UserRowTemplates : ResourceDictionary
    {
        public UserRowTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The row's menu is made by its view model as it opens.
        /// </summary>
        private void Row_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            ((IInteractiveContextMenu)((FrameworkElement)sender).DataContext).OnContextMenuOpening(sender, e);
        }
    }
}
