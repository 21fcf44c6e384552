/*
 * The view model of the link list. It holds the collection of link rows, a cancellation source for
 * the shortcut load in progress, the network error page view model, and commands to open a link or
 * manage the space.
 */
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Private;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.Extensions;
using BizTalk.Environment.Service;
using BizTalk.MVVM;
using BizTalk.NetworkHandler;
using BizTalk.NetworkHandler.Table;
using Guard;
using log4net;
using BizTalk.Main.Member.Popups;
using System.Threading;
using EpWpfBase.Widget.ModalWindow;
using BizTalk.Main.Resources;
using BizTalk.Resources.Controls;
using EpBase.Rx;
using System.Windows.Threading;
using EpWpfBase;
using System.Reactive.Linq;
using BizTalk.Persistence;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Core.Profile.Context;
using BizTalk.Core.Model.Entity.Command;
using BizTalk.NetworkHandler.Service;
using BizTalk.Event;
using BizTalk.Util.Marshalling;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.ManageChat;
using Basement.Converter;
using BizTalk.Core.Enums.Drive;

namespace BizTalk.Main.Link
{
    public class LinkListVM : BaseViewModel
    {
        private ILog _log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Cancels a shortcut load that is still running.
        /// </summary>
        private CancellationTokenSource _shortcutLoadCancel;
        /// <summary>
        /// The collection is created once and never replaced, so views bound to it see every row
        /// added or removed later.
        /// </summary>
        private readonly ObservableCollection<LinkItemModel> _linkItems = new ObservableCollection<LinkItemModel>();

        private NetworkErrorPageVM _networkErrorPageVM;
        
        /// <summary>
        /// Takes the clicked LinkItemModel as its command parameter.
        /// </summary>
        private RelayCommand<LinkItemModel> _openLinkItemCommand;

        private ICommand _spaceManagementCommand;
    }
}
