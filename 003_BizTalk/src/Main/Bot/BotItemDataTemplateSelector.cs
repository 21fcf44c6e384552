/*
 * Picks a data template for bot list entries: a header, bot or default template.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Bot
{
    public class BotItemDataTemplateSelector : DataTemplateSelector
    {
        #region Fields
        private DataTemplate _headerItemTemplate;
        private DataTemplate _botItemTemplate;
        private DataTemplate _defaultTemplate;
        #endregion Fields
    }
}
