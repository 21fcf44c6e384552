/*
 * A modal popup window for a bot request; Param returns the window parameter it holds.
 */
using System.Windows.Markup;
using BizTalk.Windows.Template;

namespace BizTalk.Main.Bot
{
    /// <summary>
    /// Interaction logic for BotRequestModalWindow.xaml
    /// </summary>
    public partial class BotRequestModalWindow : PopupModalWindow, IComponentConnector, IWindow
    {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
