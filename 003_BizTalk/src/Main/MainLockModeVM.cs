using System.ComponentModel;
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

        #endregion Fields
    }
}
