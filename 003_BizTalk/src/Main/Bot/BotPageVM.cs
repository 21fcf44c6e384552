/*
 * A web browser page for one bot, kept with the address it navigates to.
 */
using BizTalk.Resources.Controls;

namespace BizTalk.Main.Bot
{
    public class BotPageVM : WebBrowserVM
    {
        #region Fields
        private readonly string _navigateUrl;
        #endregion Fields
    }
}
