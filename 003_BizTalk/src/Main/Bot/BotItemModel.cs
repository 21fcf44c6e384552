/*
 * A bot entry in the bot list: the bot entity, its icon image backed by a cached profile image
 * item, a disposable handle, and the user context.
 */
using System;
using System.Windows.Media;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Model.ProfileImage;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Bot
{
    public partial class BotItemModel : ViewModelBase, IBotItemVM
    {
        #region Fields
        private IProfileImageCacheItem _cachedIcon;
        private IDisposable _disposable;
        private ImageSource _icon;
        private IBotEntity _bot;
        private readonly IUserContext _userContext;
        #endregion Fields
    }
}
