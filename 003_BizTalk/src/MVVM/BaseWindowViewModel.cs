using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast.ViewModel;

namespace BizTalk.MVVM
{
    /// <summary>
    /// 별도 Window를 대표하는 ViewModel
    /// </summary>
    public partial class BaseWindowViewModel : BaseViewModel, IWindowViewModel, IWindowTitleBarViewModelProvider, IWindowTitleBarDelegate
    {
        #region Fields
        private bool _windowClosed;
        private WindowTitleBarVM _myWindowTitleBarVM;

        private IToastVM _toastVM;
        /// <summary>
        /// 타이틀바 숨김 여부
        /// new 제거(TKC-1205)
        /// </summary>
        private readonly bool _hasTitleBar;
        #endregion
    }
}
