using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Shortcut;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.CommandWpf;
using Hotkeyer;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.Data.Config;
using BizTalk.Main;
using BizTalk.Main.Login;
using BizTalk.Setting.SettingGeneral;
using EpBase.Rx;
using BizTalk.Model;
using BizTalk.Setting.App;
using BizTalk.Windows;

namespace BizTalk.Setting.SettingSecurity
{
    public class SettingSecurityVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        #region Settings
        /// <summary>
        /// Per-user lock settings.
        /// </summary>
        private readonly UserSettings _mySettings;
        private readonly IRxReadOnlyProperty<bool> _isLocked;
        private bool _enableIdelLockMode;
        /// <summary>
        /// Selected idle lock delay.
        /// </summary>
        private LockModeTimeItem _selectedLockModeTime = default(LockModeTimeItem);
        #region Settings/Collection
        private readonly ObservableCollection<LockModeTimeItem> _lockModeTimeItems;
        #endregion

        #endregion

        #region Toast
        private IToastConfig _toastConfig;
        #endregion

        /// <summary>
        /// The lock settings of the signed-in user, whose PIN the page's commands set, modify and
        /// reset in the PIN window.
        /// </summary>
        public SettingSecurityVM(UserSettings mySettings)
        {
            _mySettings = mySettings;
        }

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// Opens the PIN window that sets a PIN; only while the user has none.
        /// </summary>
        public ICommand LockModeSetPincodeCommand => _lockModeSetPincodeCommand ?? (_lockModeSetPincodeCommand = CreatePincodeCommand(PinCodeViewStatus.PincodeSetting, false));

        /// <summary>
        /// Opens the PIN window that changes the PIN after the current one is typed.
        /// </summary>
        public ICommand LockModeModifyPincodeCommand => _lockModeModifyPincodeCommand ?? (_lockModeModifyPincodeCommand = CreatePincodeCommand(PinCodeViewStatus.PincodeModify, true));

        /// <summary>
        /// Opens the PIN window that removes the PIN after the current one is typed.
        /// </summary>
        public ICommand LockModeResetPincodeCommand => _lockModeResetPincodeCommand ?? (_lockModeResetPincodeCommand = CreatePincodeCommand(PinCodeViewStatus.PincodeReset, true));

        private ICommand CreatePincodeCommand(PinCodeViewStatus status, bool hasPincode)
        {
            return new RelayCommand(() => GlobalApp.WindowSystem.ShowDialog(WindowParamBuilder.CreateSettingPincodeWindow(new SettingSecurityPinCodeVM(_mySettings, status))),
                () => string.IsNullOrEmpty(_mySettings.LockModePincode) != hasPincode, keepTargetAlive: true);
        }

        #region Command
        private ICommand _noFunctionCommand;
        private ICommand _lockModeSetPincodeCommand;
        private ICommand _lockModeModifyPincodeCommand;
        private ICommand _lockModeResetPincodeCommand;
        #endregion

        /// <summary>
        /// Combo item carrying the numeric lock delay behind its display text.
        /// </summary>
        public class LockModeTimeItem : System.Windows.Controls.ComboBoxItem
        {
            private int realValue = 0;
        }
    }
}
