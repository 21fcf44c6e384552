/*
 * A view model that notifies listeners when its toast config changes.
 */
using BizTalk.Resources.Controls.Toast;
using System.ComponentModel;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public interface IToastableVM : INotifyPropertyChanged
    {
        #region Properties
        IToastConfig ToastConfig { get; }
        #endregion
    }
}
