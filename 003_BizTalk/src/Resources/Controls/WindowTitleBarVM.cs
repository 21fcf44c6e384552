using BizTalk.CBIntegration;
using BizTalk.CBIntegration.ViewModels;
using BizTalk.MVVM;
using BizTalk.Core.Logger;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows;

namespace BizTalk.Resources.Controls
{
    // Class: 각 윈도우 타이틀바(WindowTitlebar) 뷰모텔
    public class WindowTitleBarVM : BaseViewModel
    {
        #region Field

        /// <summary>
        /// Title bar shows by default; the menu layout and alarm button are off until turned on.
        /// </summary>
        protected bool _titleBarVisible = true;
        protected bool _useMenuTitleBar = false;
        protected bool _showMsgAlarmBtn = false;
        protected bool _enableThreeSysBtn = true;
        /// <summary>
        /// Tracks whether the menu button's context menu is open.
        /// </summary>
        protected bool _isOpenMenuButtonContextMenu = false;
        /// <summary>
        /// Null until a delegate is set.
        /// </summary>
        private IWindowTitleBarDelegate _delegate = null;
        protected BizTalk.Model.UserSettings _userSettings = null;

        /// <summary>
        /// Close button shows unless hidden.
        /// </summary>
        private bool _isCloseBtnVisible = true;

        /// <summary>
        /// Items for the menu button's context menu; null until filled.
        /// </summary>
        protected ObservableCollection<object> _menuButtonContextItems = null;
        #endregion

        #region Command

        protected RelayCommand _menuButtonContextCommand;
        protected RelayCommand<string> _contextMenuItemCommand;
        protected RelayCommand _windowMinimizeCommand;
        protected RelayCommand _windowAdjustSizeCommand;
        protected RelayCommand _windowCloseCommand;
        #endregion

        /// <summary>
        /// The title bar of the window that windowTitleBarDelegate stands for.
        /// </summary>
        public WindowTitleBarVM(IWindowTitleBarDelegate windowTitleBarDelegate = null)
        {
            _delegate = windowTitleBarDelegate;
        }

        /// <summary>
        /// Whether the lock-mode title bar shows the message alarm button; off unless turned on.
        /// </summary>
        public bool ShowMsgAlarmBtn => _showMsgAlarmBtn;

        /// <summary>
        /// Whether the lock-mode title bar shows the menu button; off unless turned on.
        /// </summary>
        public bool UseMenuTitleBar => _useMenuTitleBar;

        public RelayCommand WindowMinimizeCommand => _windowMinimizeCommand ?? (_windowMinimizeCommand = new RelayCommand(() => _delegate?.WindowMinimize(this)));

        /// <summary>
        /// Maximizes the window, or restores it when it is maximized.
        /// </summary>
        public RelayCommand WindowAdjustSizeCommand => _windowAdjustSizeCommand ?? (_windowAdjustSizeCommand = new RelayCommand(() => _delegate?.WindowAdjustSize(this)));

        public RelayCommand WindowCloseCommand => _windowCloseCommand ?? (_windowCloseCommand = new RelayCommand(() => _delegate?.CloseWindow(this, false)));
    }
}
