/*
 * The code-behind of the link list. Its constructor only loads the XAML layout.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.Team;
using System.Windows;
using System.Windows.Controls;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Environment.Service;
using BizTalk.Event;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Error;
using BizTalk.Main.ManageChat;
using BizTalk.MVVM;
using BizTalk.NetworkHandler.Table;

namespace BizTalk.Main.Link
{
    public partial class LinkListView : BaseUserControl
    {
        public LinkListView()
        {
            InitializeComponent();
        }
    }
}
