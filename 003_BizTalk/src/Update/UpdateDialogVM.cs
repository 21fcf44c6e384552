/*
 * Window view model for the update dialog. It keeps the dialog mode as an
 * UpdateDialogEx.UpdateType, three actions and three commands for updating, cancelling and
 * skipping, an UpdateDownloadUseCase, an int progress value and an in-progress flag. It also holds
 * child view models for a network error page and a markdown viewer.
 */
using BizTalk.Core.Logic;
using BizTalk.Core.Model.Constants;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.UseCase;
using BizTalk.Logic;
using BizTalk.MVVM;
using BizTalk.Native.Windows.Update;
using BizTalk.Resources.Controls;
using BizTalk.Tiara;
using EpBase.Rx;
using log4net;
using System;
using System.Reactive.Disposables;
using System.Security.Principal;
using System.Windows.Input;

namespace BizTalk.Update
{
    public class UpdateDialogVM : BaseWindowViewModel
    {
        /// <summary>
        /// Read-only, so its value is fixed once construction ends.
        /// </summary>
        private readonly double _mdFontSize;
        private UpdateDialogEx.UpdateType _updateType;
        private Action _onUpdateAction;
        private Action _onCancelAction;
        private Action _onSkipAction;
        private NetworkErrorPageVM _networkErrorPageVM;
        private readonly MarkdownViewerVM _markdownViewerVM;
        private int _progressValue;
        private bool _isOnUpdating;
        private UpdateDownloadUseCase _updateCase;
        private ICommand _onUpdateCommand;
        private ICommand _onCancelUpdateCommand;
        private ICommand _onSkipUpdateCommand;
    }
}
