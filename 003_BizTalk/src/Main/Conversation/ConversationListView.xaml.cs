/*
 * Code-behind of the conversation list view. It scrolls the list back to its first row and gives
 * it focus on request, and opens a menu button's context menu on a left click. When that menu
 * opens, its read-all button is enabled only if the view model's read-all command can run at that
 * moment.
 */
using BizTalk.MVVM;
using EpBase.Rx;
using log4net;
using System.Reflection;
using System.Windows;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// ConversationListView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ConversationListView : BaseUserControl, IScrollContentControl
    {
        private readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ConversationListView()
        {
            InitializeComponent();
        }

        #region IScrollContentControl

        public void MainContent_ScrollTop()
        {
            // An empty list has no first item to scroll to.
            if (ConversationListBox.Items.Count > 0)
                ConversationListBox.ScrollIntoView(ConversationListBox.Items[0]);
        }

        public void MainContent_SetFocus()
        {
            ConversationListBox.Focus();
        }

        #endregion

        #region Events

        /// <summary>
        /// The button opens its menu on a click too.
        /// </summary>
        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            var button = (FrameworkElement)sender;
            // The placement target is set before opening so the menu appears at the button that
            // was clicked.
            button.ContextMenu.PlacementTarget = button;
            button.ContextMenu.IsOpen = true;
        }

        private void ButtonContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // The as cast and ?. make this null when there is no data context or the command is
            // not an RxCommand; in that case the button is disabled.
            var commandReadAllConversationList = ((ConversationListVM)this.DataContext)?.ReadAllConversationCommand as RxCommand<object>;
            if (commandReadAllConversationList == null)
            {
                this.AllReadButton.IsEnabled = false;
            }
            else
            {
                // CanExecute is read only when the menu opens; a later change to the unread count
                // does not update an open menu.
                if (commandReadAllConversationList.CanExecute(null) == true)
                {
                    this.AllReadButton.IsEnabled = true;
                }
                else
                {
                    this.AllReadButton.IsEnabled = false;
                }
            }
        }
        #endregion
    }
}
