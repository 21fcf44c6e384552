using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.User;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using EpBase.Rx;

namespace BizTalk.Main
{
    internal class MainWindowVM : BaseWindowViewModel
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
    }
}
