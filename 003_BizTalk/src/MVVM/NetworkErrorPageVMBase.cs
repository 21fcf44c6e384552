using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using BizTalk.Resources.Controls.Toast;

namespace BizTalk.MVVM
{
    /// <summary>
    /// Base of the page shown in place of a view while the network cannot be reached.
    /// </summary>
    public abstract class NetworkErrorPageVMBase : BaseViewModel
    {
        private static readonly ConditionalWeakTable<object, ToastConfig> _networkErrorToasts = new ConditionalWeakTable<object, ToastConfig>();

        /// <summary>
        /// The toast telling the view model's view that the network cannot be reached, the same
        /// one as long as it cannot; null while it can.
        /// </summary>
        public static IToastConfig TryCreateToastConfig(object viewModel)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                _networkErrorToasts.Remove(viewModel);
                return null;
            }

            return _networkErrorToasts.GetValue(viewModel, _ => new ToastConfig { ToastType = ToastType.Alert, ContentMsg = "네트워크에 연결할 수 없습니다." });
        }
    }
}
