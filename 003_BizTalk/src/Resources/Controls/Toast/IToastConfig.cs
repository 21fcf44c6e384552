/*
 * What each toast config must supply: its kind, where it shows, and a numeric id.
 */
using BizTalk.Resources.Controls.Toast.Controls;
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Core.Logger;
using System;
using System.Windows;

namespace BizTalk.Resources.Controls.Toast
{
    public interface IToastConfig
    {
        #region Properties
        #region 필수항목
        ToastType Type { get; }

        ToastPositionEx Position { get; }

        long ToastId { get; }
        #endregion
        #endregion        
    }
}
