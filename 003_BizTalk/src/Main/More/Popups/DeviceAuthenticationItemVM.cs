/*
 * One row of the device recovery list, wrapping a recovery request entity for a user context. The
 * request's state and the id of the user who acted on it are reactive properties. The row also
 * shows the requester's profile image, name, position, request time and result text. It acts as a
 * profile image view model, and a profile click command takes a window. Two callbacks taking the
 * row and a window are kept for that window's closing and closed moments, and accept and reject
 * commands answer the request.
 */
using BizTalk.Core;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Repository.Entity;
using BizTalk.Core.Resources;
using BizTalk.Core.UseCase.Params;
using BizTalk.Main.Member.Collection.CollectionItem.Dept;
using BizTalk.Main.Member.Collection.CollectionItem.Dept.DeptAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Helper;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Resx.MEMBER_MORE;
using BizTalk.Resources.Util;
using BizTalk.Resources.Util.Converter;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using System.Reactive.Concurrency;
using System.Windows.Media;
using EpBase.Rx;

namespace BizTalk.Main.More.Popups
{
    public partial class DeviceAuthenticationItemVM : VirtualizingViewModelBase, INotifyPropertyChanged, IUserProfileImageVM
    {
        private readonly IDeviceRecoveryEntity _deviceRecovery;
        private readonly IUserContext _userContext;
        private readonly RxProperty<long> _rxActionUserId;
        private readonly RxProperty<RequestState> _rxState;
        private bool _isComplete;
        private bool _isEnableApprove;
        private string _authTime;
        private IRxReadOnlyProperty<ImageSource> _rxProfileImage;
        private string _userName;
        private string _displayFormattedPosition;
        private string _resultText;
        private Action<DeviceAuthenticationItemVM, Window> _onProfileClickedWindowClosingAction;
        private Action<DeviceAuthenticationItemVM, Window> _onProfileClickedWindowClosedAction;
        private RelayCommand<Window> _onItemProfileClickedCommand;
        private ICommand _onRequestAcceptCommand;
        private ICommand _onRequestRejectCommand;
        /// <summary>
        /// The attribute only silences a naming warning for the underscored Reply_Pending.
        /// </summary>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public enum RequestState
        {
            /// <summary>
            /// Zero, so a default state value reads Unknown.
            /// </summary>
            Unknown = 0,
            Wait = 1,
            Reply_Pending = 2,
            Accepted = 3,
            Rejected = 4,
            Canceled = 5,
        }

        public IRxReadOnlyProperty<ImageSource> RxProfileImage => _rxProfileImage;

        /// <summary>
        /// A device request tells nothing of the member's vacation.
        /// </summary>
        public Visibility VacationIconVisiblity => Visibility.Collapsed;

        /// <summary>
        /// A request that was answered is shown dimmed.
        /// </summary>
        public bool UseDimmedFilter => _isComplete;
    }
}
