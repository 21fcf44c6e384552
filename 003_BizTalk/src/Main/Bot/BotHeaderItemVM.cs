/*
 * A header entry among the bot list items, holding a title and the user context.
 */
using BizTalk.Core.Profile.Context.User;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Bot
{
    public partial class BotHeaderItemVM : ViewModelBase, IBotItemVM
    {
        #region Fields
        private string _title;
        private readonly IUserContext _userContext;
        #endregion Fields
    }
}
