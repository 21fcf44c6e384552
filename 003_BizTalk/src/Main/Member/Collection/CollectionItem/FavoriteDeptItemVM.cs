/*
 * Favourite department row. A double click, or the context menu's single entry, sends a
 * ShowDepartmentMessage with the workspace, department and source window. The command and the menu
 * are each made on first read and reused. Subclasses can change the double-click action by
 * overriding OnItemDoubleClicked.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.License;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Setting;
using BizTalk.Main.Member.Collection.CollectionItem.Department;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Action;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Query;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Rx.Scheduler;
using BizTalk.Core.UseCase.Spaces;
using BizTalk.Core.UseCase.Spaces.InputBoundary;
using BizTalk.Core.UseCase.Spaces.OutputBoundary;
using BizTalk.Main.Util.Controller.Tiara;
using EpBase;
using GalaSoft.MvvmLight.CommandWpf;
using ObnenixCorp.QUILL.Common.Types;
using log4net;
using EpBase.Extensions.Rx.Iterate.AsyncAwait;
using EpBase.Extensions.Rx.Iterate.AsyncAwait.Generator;
using EpBase.Rx.Disposables;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Member.Collection.CollectionItem
{
    public class FavoriteDeptItemVM : DeptItemVM, IClickable, IInteractive, IContextMenu
    {
        #region Fields

        private static readonly ILog _log = LogManager.GetLogger(typeof(FavoriteDeptItemVM));

        private bool _isAllMembers;
        private string _backgroundColor;
        private ISpaceModel _spaceModel;

        private ICommand _onBtnClickedExecuteFavoriteCommand = null;
        private ICommand _onItemDoubleClickedCommand = null;
        private ICommand _onShowProfileCommand = null;
        private ICommand _onMenuFavoriteCommand = null;
        private ICommand _onMenuShowDeptOnOrganizationCommand = null;
        private ObservableCollection<object> _contextMenu;
        #endregion

        #region Properties

        /// <summary>
        /// Calls the virtual method, so a subclass's override runs here too.
        /// </summary>
        public ICommand OnItemDoubleClickedCommand => _onItemDoubleClickedCommand ?? (_onItemDoubleClickedCommand = new RelayCommand<Window>(OnItemDoubleClicked));

        /// <summary>
        /// Built on first read. The menu entry uses the same action as a double click, so an
        /// override changes both.
        /// </summary>
        public ObservableCollection<object> ContextMenu => _contextMenu ?? (_contextMenu = new ObservableCollection<object>
        {
            new MenuItem { Header = "조직도에서 보기", Command = _onMenuShowDeptOnOrganizationCommand ?? (_onMenuShowDeptOnOrganizationCommand = new RelayCommand<Window>(OnItemDoubleClicked)) },
        });

        #endregion

        #region Methods

        /// <summary>
        /// Shows the department in the organization chart.
        /// </summary>
        protected virtual void OnItemDoubleClicked(Window sourceWindow)
        {
            // Sent on the default messenger, so only recipients registered for this message type
            // handle it; with none, nothing happens.
            Messenger.Default.Send(new ShowDepartmentMessage(SpaceId, DeptId, sourceWindow));
        }

        #endregion
    }
}
