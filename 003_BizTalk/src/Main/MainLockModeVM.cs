using System.ComponentModel;
using System.Windows.Input;
using BizTalk.Model;
using System.Windows.Media;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main
{
    /// <summary>
    /// 로그인 한 메인 화면. 로그인 하지 않았다면 생성되지 않음.
    /// </summary>
    public partial class MainLockModeVM : BaseViewModel, INotifyPropertyChanged, IToastableVM
    {
        #region Fields
        private IToastConfig _toastConfig;
        /// <summary>
        /// 첫 번째 Window를 소유한 UserPage
        /// </summary>

        private readonly bool _isFirstMain;
        private IRxReadOnlyProperty<ImageSource> _rxProfileImage;


        private bool _isIncorrectedPassword;
        /// <summary>
        /// Upper limit of wrong PIN attempts shown to the user.
        /// </summary>
        private int _incorrectedPasswordMaxCount;
        private string _identificationValue;

        /// <summary>
        /// Four slots, one per PIN digit; the mask array holds what is displayed.
        /// </summary>
        private readonly string[] _pincode = new[] { "*", "*", "*", "*" };
        private readonly string[] _pincodeMask = new[] { "*", "*", "*", "*" };
        private bool _forcePincodeFocused;

        private RelayCommand _onReleaseLockModeCommand;
        private RelayCommand _resetPincodeCommand;
        private ConfirmViewState _viewState;
        private readonly UserSettings _userSettings;
        /// <summary>
        /// The main window's lock; set back to false when the PIN is right.
        /// </summary>
        private readonly IRxProperty<bool> _rxIsMainWindowLockMode;

        #endregion Fields

        public MainLockModeVM(UserSettings userSettings, IRxProperty<bool> rxIsMainWindowLockMode)
        {
            _userSettings = userSettings;
            _rxIsMainWindowLockMode = rxIsMainWindowLockMode;
        }

        public IToastConfig ToastConfig => _toastConfig;

        /// <summary>
        /// The digits typed, one a box; a box not typed in holds "*".
        /// </summary>
        public string[] Pincode => _pincode;

        public string[] PincodeMask => _pincodeMask;

        public bool IsIncorrectedPassword => _isIncorrectedPassword;

        public ConfirmViewState ViewState => _viewState;

        /// <summary>
        /// Ends the lock when the PIN typed is the user's; a wrong one is told and the boxes
        /// empty. Without a PIN set nothing ends the lock.
        /// </summary>
        public ICommand OnReleaseLockModeCommand => _onReleaseLockModeCommand ?? (_onReleaseLockModeCommand = new RelayCommand(() =>
        {
            string pincode = _userSettings.LockModePincode;
            if (!string.IsNullOrEmpty(pincode) && string.Concat(_pincode) == pincode)
            {
                _rxIsMainWindowLockMode.Value = false;
                return;
            }

            _isIncorrectedPassword = true;
            _viewState = ConfirmViewState.Failed;
            RaisePropertyChanged(nameof(IsIncorrectedPassword));
            RaisePropertyChanged(nameof(ViewState));
            ResetPincode();
        }));

        /// <summary>
        /// A digit typed in a box: the PIN keeps it, and the box shows the mask in its place.
        /// </summary>
        public void InputPincode(int index, string digit)
        {
            _pincode[index] = digit;
            _pincodeMask[index] = "●";
            RaisePropertyChanged(nameof(Pincode));
            RaisePropertyChanged(nameof(PincodeMask));
        }

        public ICommand ResetPincodeCommand => _resetPincodeCommand ?? (_resetPincodeCommand = new RelayCommand(ResetPincode));

        private void ResetPincode()
        {
            for (int i = 0; i < _pincode.Length; i++)
            {
                _pincode[i] = "*";
                _pincodeMask[i] = "*";
            }
            RaisePropertyChanged(nameof(Pincode));
            RaisePropertyChanged(nameof(PincodeMask));
        }
    }
}
