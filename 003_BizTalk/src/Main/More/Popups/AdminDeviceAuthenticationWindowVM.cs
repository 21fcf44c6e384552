/*
 * View model of the admin window for device recovery requests. Requests are split between a
 * waiting list and a completed list, selected by tab. It holds the approve and reject use cases, a
 * provider of recovery models, a loading flag, a network error page and a window for restoring the
 * space admin key. Commands cover loading, loading more, cancelling, tab clicks and showing the
 * admin view.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.House;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Params;
using BizTalk.Login;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Logging;
using BizTalk.MVVM.Utils;
using BizTalk.Resources;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Extentions;
using BizTalk.Resources.Localization;
using BizTalk.Resources.Renewal;
using BizTalk.Resources.Resx.MEMBER_MORE;
using BizTalk.Resources.Util;
using BizTalk.Resources.Util.Converter;
using BizTalk.Windows;
using EpBase;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;

namespace BizTalk.Main.More.Popups
{
    public class AdminDeviceAuthenticationWindowVM : BaseWindowViewModel
    {
        public static readonly log4net.ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Each list keeps its own cursor, so loading more of one leaves the other's position
        /// untouched.
        /// </summary>
        private string _requestCursor;
        private string _doneCursor;
        private IDeviceRecoveryModelProvider _deviceRecoveryModelProvider;
        private int _tabSelectedIndex;
        private readonly ObservableCollection<DeviceAuthenticationItemVM> _requestCollection;
        private readonly ObservableCollection<DeviceAuthenticationItemVM> _completeCollection;
        private bool _isLoading;
        private NetworkErrorPageVM _networkErrorPageVM;
        private TalkUseCase_Admin_DeviceRecoveryRequests_Approve _useCase_Admin_DeviceRecoveryRequests_Approve;
        private TalkUseCase_Admin_DeviceRecoveryRequests_Reject _useCase_Admin_DeviceRecoveryRequests_Reject;
        /// <summary>
        /// Held weakly, so this model does not keep its owner window alive.
        /// </summary>
        private WeakReference<Window> _owner;
        private RestoreSpaceAdminKeyBySpaceMasterPasswordWindow _restoreSpaceAdminKeyBySpaceMasterPasswordWindow;
        private RelayCommand _onLoadedCommand;
        private RelayCommand<string> _onLoadMoreRequestCommand;
        private ICommand _onCancelCommand;
        private ICommand _onTabMouseLeftButtonDown;
        private ICommand _onShowAdminCommand;
        public enum RequestType { Wait, Complete }
    }
}
