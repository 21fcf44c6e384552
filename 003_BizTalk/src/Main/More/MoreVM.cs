/*
 * View model of the More page. It keeps a menu collection whose reference is fixed and an admin
 * menu collection that can be replaced, together with the admin flag, the latest user entity, a
 * badge count, and app and user settings. It also holds a window for restoring the space admin key
 * and a key export model.
 */
using BizTalk.Core;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.More.CollectionItem;
using BizTalk.Main.More.CollectionItem.Builder;
using BizTalk.Main.More.Popups;
using BizTalk.Main.More.Popups.Builder;
using BizTalk.Main.Update.Model;
using BizTalk.Main.Update.Popups;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Utils;
using BizTalk.Resources;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.ToolTip;
using BizTalk.Resources.Resx.MEMBER_MORE;
using BizTalk.Resources.Util;
using BizTalk.Windows;
using Bugsnag.Clients;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using System.Collections.ObjectModel;
using System.Windows;
using BizTalk.Login;
using BizTalk.Resources.Controls;
using EpBase.Logging;

namespace BizTalk.Main.More
{
    public class MoreVM : BaseViewModel
    {
        private long _reqCount;
        private bool _isExistProgressDownload;
        private bool _bLoaded;
        private IUserEntity _userEntity_Lastest;
        private long _badgeCount;
        private bool _isAdmin;
        /// <summary>
        /// Readonly binds only the reference; the collection's contents can still change.
        /// </summary>
        private readonly ObservableCollection<IMoreMenuItemModel> _fixedMenuCollection;
        private ObservableCollection<IMoreMenuItemModel> _adminMenuCollection;
        private readonly AppSettings _appSettings;
        private readonly UserSettings _userSettings;
        private int _moreAdminMenuItemModel_ReissueRecoveryKey;
        private RestoreSpaceAdminKeyBySpaceMasterPasswordWindow _restoreSpaceAdminKeyBySpaceMasterPasswordWindow;
        private ExportSpaceKeyVM _exportSpaceKeyVM;
        /// <summary>
        /// Typed on MoreMenuItem, so every menu entry passes its own item to this one command.
        /// </summary>
        private RelayCommand<MoreMenuItem> _onMenuSelectedCommand;
    }
}
