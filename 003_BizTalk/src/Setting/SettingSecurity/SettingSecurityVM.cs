using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Shortcut;
using GalaSoft.MvvmLight.Ioc;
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

        public IToastConfig ToastConfig => _toastConfig;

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
