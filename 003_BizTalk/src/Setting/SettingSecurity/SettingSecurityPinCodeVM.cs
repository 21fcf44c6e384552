using BizTalk.Model;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Setting.SettingSecurity
{
    /// <summary>
    /// Whether a PIN confirmation is pending or has failed.
    /// </summary>
    public enum ConfirmViewState
    {
        Wait,
        Failed,
    }

    /// <summary>
    /// Steps of the setting, modify and reset flows; confirm steps compare against _prevPincode.
    /// </summary>
    public enum PinCodeViewStatus
    {
        PincodeSetting,
        PincodeSettingConfirm,
        PincodeModify,
        PincodeModifyNewCode,
        PincodeModifyNewCodeConfirm,
        PincodeReset,
    }

    [EpBase.Attributes.CodeVirtualize]
    public class SettingSecurityPinCodeVM : BaseWindowViewModel
    {
        private string _prevPincode;
        /// <summary>
        /// After 4 wrong entries the count reaches the limit.
        /// </summary>
        private const int _incorrectedPasswordMaxCount = 4;
        private int _incorrectedPasswordCount = 0;
        private bool? _dialogResult;
        private string _errorMessage;
        private bool _forcePincodeFocused = false;
        /// <summary>
        /// Entered digits and their masked display, indexed in parallel.
        /// </summary>
        private readonly string[] _pincode;
        private readonly string[] _pincodeMask;
        private ConfirmViewState _viewState;
        private PinCodeViewStatus _status;
        private RelayCommand<Window> _pincodeConfirmCommand;
        /// <summary>
        /// The signed-in user's settings, where the flow writes the PIN it ends with.
        /// </summary>
        private readonly UserSettings _userSettings;

        /// <summary>
        /// The PIN window's flow from status: a new PIN typed twice, the current PIN and then a new
        /// one typed twice, or the current PIN to remove it.
        /// </summary>
        public SettingSecurityPinCodeVM(UserSettings userSettings, PinCodeViewStatus status)
        {
            _userSettings = userSettings;
            _status = status;
            _pincode = new string[4];
        }

        /// <summary>
        /// The digits typed, one a box.
        /// </summary>
        public string[] Pincode => _pincode;

        public PinCodeViewStatus Status => _status;

        public ConfirmViewState ViewState => _viewState;

        public string ErrorMessage => _errorMessage;

        /// <summary>
        /// True when the flow wrote the user's settings, false when it ended on too many wrong
        /// PINs; null while it goes on.
        /// </summary>
        public bool? DialogResult => _dialogResult;

        /// <summary>
        /// Takes the PIN typed for the current step and empties the boxes: a new PIN moves to its
        /// confirmation, the right current PIN to the next step, a confirmed PIN (or, to reset, the
        /// right current one) is written and the window closes. A confirmation that differs goes
        /// back to the new PIN; a wrong current PIN is told, and after the last wrong try the
        /// window closes unchanged.
        /// </summary>
        public ICommand PincodeConfirmCommand => _pincodeConfirmCommand ?? (_pincodeConfirmCommand = new RelayCommand<Window>(window =>
        {
            string pincode = string.Concat(_pincode);
            Array.Clear(_pincode, 0, _pincode.Length);
            RaisePropertyChanged(nameof(Pincode));
            switch (_status)
            {
                case PinCodeViewStatus.PincodeSetting:
                case PinCodeViewStatus.PincodeModifyNewCode:
                    if (!Regex.IsMatch(pincode, "^[0-9]{4}$"))
                    {
                        SetStatus(_status, ConfirmViewState.Failed, "숫자 4자리를 입력하세요.");
                        return;
                    }
                    _prevPincode = pincode;
                    SetStatus(_status + 1, ConfirmViewState.Wait, null);
                    return;
                case PinCodeViewStatus.PincodeModify when pincode == _userSettings.LockModePincode:
                    SetStatus(PinCodeViewStatus.PincodeModifyNewCode, ConfirmViewState.Wait, null);
                    return;
                case PinCodeViewStatus.PincodeReset when pincode == _userSettings.LockModePincode:
                    Close(window, null);
                    return;
                case PinCodeViewStatus.PincodeSettingConfirm when pincode == _prevPincode:
                case PinCodeViewStatus.PincodeModifyNewCodeConfirm when pincode == _prevPincode:
                    Close(window, pincode);
                    return;
            }

            if (_status == PinCodeViewStatus.PincodeSettingConfirm || _status == PinCodeViewStatus.PincodeModifyNewCodeConfirm)
            {
                SetStatus(_status - 1, ConfirmViewState.Failed, "암호가 일치하지 않습니다.");
                return;
            }

            SetStatus(_status, ConfirmViewState.Failed, "암호가 틀렸습니다.");
            if (++_incorrectedPasswordCount < _incorrectedPasswordMaxCount)
                return;

            _dialogResult = false;
            window?.Close();
        }));

        private void SetStatus(PinCodeViewStatus status, ConfirmViewState viewState, string errorMessage)
        {
            _status = status;
            _viewState = viewState;
            _errorMessage = errorMessage;
            RaisePropertyChanged(nameof(Status));
            RaisePropertyChanged(nameof(ViewState));
            RaisePropertyChanged(nameof(ErrorMessage));
        }

        /// <summary>
        /// Writes the PIN the flow ended with (null to reset) and closes the window.
        /// </summary>
        private void Close(Window window, string pincode)
        {
            _userSettings.LockModePincode = pincode;
            _dialogResult = true;
            window?.Close();
        }
    }
}
