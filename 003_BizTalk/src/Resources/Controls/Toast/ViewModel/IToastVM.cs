/*
 * What a toast view model supplies: a maximum count, its config, whether it must be topmost, its
 * style and its numeric id.
 */
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;
using GalaSoft.MvvmLight;
using System.Windows;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public interface IToastVM
    {
        #region Properties
        int MaxCount { get; }
        IToastConfig ToastInfo { get; }
        #endregion Properties

        #region Methods
        bool NeedSetTopmost();
        Style GetToastStyle();
        long GetToastIdentifier();
        #endregion
    }
}
