/*
 * Model of the notification center window. It keeps two collections: the message-backed item
 * models and the row view models for them. It also holds the user view model policy and the
 * interaction handler that every NotificationItemVM constructor requires.
 */
using System.Windows;
using BizTalk.Core;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.Const;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using BizTalk.Main.Member.Collection.CollectionItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.Helper;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Utils;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Attachment;
using BizTalk.Resources.Controls.Images.Annotation;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Extentions;
using BizTalk.Resources.Localization;
using BizTalk.Resources.Resx.NOTIFICATION_CENTER;
using BizTalk.Resources.Util;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Reactive.Linq;

namespace BizTalk.Main.NotificationCenter
{
    public class NotificationCenterVM : BaseWindowViewModel
    {
        private IUserVMPolicy _userVMPolicy;
        private IInteractiveUserVMHandler _interactiveUserVMHandler;
        /// <summary>
        /// Both collections are readonly, so their references stay fixed while rows come and go.
        /// </summary>
        private readonly ObservableCollection<NotificationItemVM> _notificationItemVMCollection;
        private readonly ObservableCollection<NotificationItemModel> _notificationItemModelCollection;
    }
}
