using BizTalk.MVVM;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;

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
    }
}
