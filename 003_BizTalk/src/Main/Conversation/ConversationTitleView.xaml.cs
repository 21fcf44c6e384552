using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.MVVM;
using BizTalk.Setting;
using BizTalk.Util.Tiara;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

//! EpBase
using static EpBase.Platform.ServiceLocator;
using IRequest = EpBase.IRequest;




namespace BizTalk.Main.Conversation
{
    /// <summary> Class of Title </summary>
    public partial class ConversationTitleView : BaseUserControl
    {
        /// <summary>
        /// The title row of the conversation window, bound to the window's view model.
        /// </summary>
        public ConversationTitleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu button opens the window's menu on a click too.
        /// </summary>
        private void ConversationMenuButton_Click(object sender, RoutedEventArgs e)
        {
            ConversationMenuButton.ContextMenu.PlacementTarget = ConversationMenuButton;
            ConversationMenuButton.ContextMenu.IsOpen = true;
        }
    }
}
