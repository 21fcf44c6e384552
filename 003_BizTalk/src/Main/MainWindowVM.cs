using System;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.User;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using EpBase.Rx;

namespace BizTalk.Main
{
    public class MainWindowVM : BaseWindowViewModel, BizTalk.Shortcut.IShortcutCommandSupportable
    {
        #region fields
        private readonly IRxUserModel _rxUserModel;
        private readonly IUserProfile _userProfile;
        private UserSettings _userSettings;
        private MainLockModeVM _mainLockModeVM;
        private MainVM _mainVM;

        private BaseViewModel _currentMainViewModel;
        /// <summary>
        /// Whether the main window is in lock mode; picks between the lock view model and the main
        /// view model.
        /// </summary>
        private readonly RxProperty<bool> _rxIsMainWindowLockMode;

        private readonly NotifyAnimationToastVM _notificationAnimationToastVM;

        #endregion

        /// <summary>
        /// The main window of the signed-in user: the main page first; the lock mode page in its
        /// place while the window is locked.
        /// </summary>
        public MainWindowVM(IUserProfile userProfile, UserSettings userSettings)
        {
            _userProfile = userProfile;
            _userSettings = userSettings;
            _rxIsMainWindowLockMode = new RxProperty<bool>(false);
            _mainVM = new MainVM(userProfile, userSettings, _rxIsMainWindowLockMode);
            _rxIsMainWindowLockMode.Subscribe(SwitchMainViewModel).AddTo(Disposables);
        }

        /// <summary>
        /// The page the window shows: MainVM, or MainLockModeVM while locked.
        /// </summary>
        public BaseViewModel CurrentMainViewModel => _currentMainViewModel;

        /// <summary>
        /// Whether the window is locked; its title bar and the user's other windows follow it.
        /// </summary>
        public bool IsMainWindowLockMode => _rxIsMainWindowLockMode.Value;

        /// <summary>
        /// The new-conversation shortcut opens the member picker from the main page.
        /// </summary>
        public BizTalk.Shortcut.CommandInformation GetCommand(BizTalk.Shortcut.ShortcutCommandType type)
        {
            return type == BizTalk.Shortcut.ShortcutCommandType.NewConversation && _currentMainViewModel is MainVM mainVM
                ? new BizTalk.Shortcut.CommandInformation { Command = mainVM.NewConversationCommand }
                : null;
        }

        /// <summary>
        /// A lock makes a new lock page; the end of the lock drops it and shows the main page again.
        /// </summary>
        private void SwitchMainViewModel(bool isLockMode)
        {
            if (isLockMode)
            {
                _mainLockModeVM = new MainLockModeVM(_userSettings, _rxIsMainWindowLockMode);
                _currentMainViewModel = _mainLockModeVM;
            }
            else
            {
                _mainLockModeVM?.Dispose();
                _mainLockModeVM = null;
                _currentMainViewModel = _mainVM;
            }
            RaisePropertyChanged(nameof(CurrentMainViewModel));
            RaisePropertyChanged(nameof(IsMainWindowLockMode));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _mainLockModeVM?.Dispose();
                _mainVM.Dispose();
                _rxIsMainWindowLockMode.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
