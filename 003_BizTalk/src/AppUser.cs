using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using BizTalk.Core.UseCase;
using BizTalk.Core.Profile.User;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Model;

namespace BizTalk
{
    /// <summary>
    /// 로그인 되어 있는 사용자의 정보
    /// </summary>
    public partial class AppUser : IDisposable, IAppUserData
    {
        /// <summary>
        /// Flag for the IDisposable pattern; false until the object is disposed.
        /// </summary>
        private bool _disposed = false; // IDisposable _disposed

        /// <summary>
        /// Created with the object, so it is not null unless reassigned.
        /// </summary>
        private List<IDisposable> _disposables = new List<IDisposable>();
        private Window appPopupWindow;

        #region 사용자 정보
        /// <summary>
        /// 사용자 작업 컨텍스트
        /// </summary>
        readonly IUserProfile _userProfile;
        /// <summary>
        /// Readonly like _userProfile, so set only during construction.
        /// </summary>
        readonly UserSettings _userSettings;
        #endregion

        #region emergency key
        /// <summary>
        /// 서버에 전송할 emergency key
        /// </summary>
        private string _recoveryKey_To_SendToMyConversation;

        /// <summary>
        /// 관리자 emergency key
        /// </summary>
        private DispatcherTimer _checkAdminEmergencyKeyTimer;
        /// <summary>
        /// One use case per emergency-key request kind; each starts null until assigned.
        /// </summary>
        private TalkUseCase_Admin_EmergencyKeys _talkUseCase_Admin_EmergencyKeys;
        private TalkUseCase_Request_SuperAdmin_EmergencyKey _talkUseCase_Request_SuperAdmin_EmergencyKey;
        private TalkUseCase_Upload_SuperAdmin_EmergencyKey _talkUseCase_SuperAdmin_EmergencyKey;

        #endregion

        #region DLP
        /// <summary>
        /// Starts null, so code using it must check before starting or stopping it.
        /// </summary>
        DispatcherTimer _dlpCheckTimer = null;
        #endregion

        public AppUser(IUserProfile userProfile, UserSettings userSettings)
        {
            _userProfile = userProfile;
            _userSettings = userSettings;
        }

        public IUserContext UserContext => _userProfile;

        public IUserProfile UserProfile => _userProfile;

        public UserSettings UserSettings => _userSettings;

        /// <summary>
        /// Stops the user's timers, closes the user's popup and releases what was held for the user.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
            _checkAdminEmergencyKeyTimer?.Stop();
            _dlpCheckTimer?.Stop();
            appPopupWindow?.Close();
            appPopupWindow = null;
            foreach (var disposable in _disposables)
                disposable.Dispose();
            _disposables.Clear();
        }
    }
}
