/*
 * Picks an item container style for bot list entries: a header style or a bot style.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Bot
{
    public class BotItemContainerStyleSelector : StyleSelector
    {
        #region Fields
        private Style _headerItemStyle;
        private Style _botItemStyle;
        #endregion Fields
    }
}
