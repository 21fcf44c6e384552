using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Core.Profile.Context.User;
using System;
using System.Reactive.Disposables;
using System.Windows;

namespace BizTalk.Resources.Controls.Toast
{
    /// <summary>
    /// Toast 컨테이너 윈도우 생성 및 관리를 위한 Manager Interface
    /// </summary>
    public interface IToastManager
    {
        #region Public Methods

        /// <summary>
        /// Shows a toast of the given type over the owner window for the given user context.
        /// </summary>
        void ShowToast(ToastType type, Object content, Window owner, IUserContext context);
        #endregion Public Methods
    }
}
