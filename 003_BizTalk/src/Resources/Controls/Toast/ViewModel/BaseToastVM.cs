/*
 * A window view model base for toasts, holding an actual top offset, a position, a close action
 * and a close command.
 */
using GalaSoft.MvvmLight.Command;
using System.Reactive.Disposables;
using System;
using BizTalk.MVVM;
using System.Windows.Input;
using BizTalk.Resources.Controls.Toast.View;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class BaseToastVM : BaseWindowViewModel
    {
        #region Field

        private int _actualTopOffset;
        private ToastPositionEx _position;
        private Action _closeAction = null;

        private ICommand _onCloseToastCommand = null;
        #endregion
    }
}
