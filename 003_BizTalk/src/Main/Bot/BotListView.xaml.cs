/*
 * Code-behind that only builds the bot list view from its markup.
 */
using System.Windows.Markup;
using BizTalk.MVVM;

namespace BizTalk.Main.Bot
{
    /// <summary>
    /// Interaction logic for BotListView.xaml
    /// </summary>
    public partial class BotListView : BaseUserControl, IComponentConnector
    {
        public BotListView()
        {
            InitializeComponent();
        }
    }
}
