/*
 * The bot list page: a collection of header and bot items, a cancellation source for loading bots,
 * a network error page and an empty-view flag. Its commands open a bot page or the workspace bot
 * management page.
 */
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using BizTalk.Core.Model.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;
using log4net;

namespace BizTalk.Main.Bot
{
    public class BotListVM : BaseViewModel
    {
        #region Fields
        private ILog _log;
        private CancellationTokenSource _botLoadCancel;
        private readonly ObservableCollection<IBotItemVM> _botItems;
        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _isEmptyViewVisible;
        private IExtensionModelProvider _extensionModelProvider;
        private RelayCommand<BotItemModel> _openBotPageCommand;
        private RelayCommand<Window> _onWorkSpaceBotManagePageCommand;
        #endregion Fields
    }
}
