/*
 * The calls that login pages make back to the window's view model, which owns the page stack, the
 * loading and dim state, and the current identification. Requests that run asynchronously take a
 * callback that receives a Result, and pages unlock their inputs in it. It extends
 * INotifyPropertyChanged so pages can bind to IsLoading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using EpBase;
using BizTalk.Behavior;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Login
{
    public interface ILoginViewDelegate : INotifyPropertyChanged
    {
        bool IsLoading { get; }

        ICommand CustomSchemeCommand { get; }

        /// <summary>
        /// type is a LoginType name such as "Email".
        /// </summary>
        void IdentifyVerificationInitAsync(string type, string value, Action<Result> handler);
        void ConfirmOrganizationURL(string organizationURL, Action<Result> handler);
        /// <summary>
        /// code is the joined box contents; on success NewLoginVM keeps the confirmed
        /// identification and pushes the workspace list.
        /// </summary>
        void IdentifyVerificationConfirm(string type, string value, string code, Action<Result> completion);
        void IdentifyVerificationReload(Action<Result> completion);
        void ResendVerificationCode(string type, string value, Action<Result> completion);
        void ResetIdentifyVerification(string identifyVerificationValue);
        void ResetAllIdentifyVerification();
        void VerifyOtherIdentifyVerification();
        void SelectWorkSpace(BizTalk.Core.Model.Entity.Interface.IIdentificationEntity identification);
        /// <summary>
        /// Expiries arrive as DateTime, and NewLoginVM stores them in CreateSpaceInfo as ticks.
        /// </summary>
        void SuccessSpaceAuthentication(long userId, long spaceId,
            IIdentificationEntity identification,
            bool isAutoLogin,
            string accessToken,
            DateTime accessTokenExpire,
            string refreshToken,
            DateTime refreshTokenExpire);
        void OnPreviousView();
        void CancelRequestRecovery();
        /// <summary>
        /// type is a description string from DeviceAuthActionType, such as "logout", which is
        /// mapped back to the enum.
        /// </summary>
        void DeviceAuthenticationMoreMenuCommand(BizTalk.Core.Profile.Context.User.IUserContext userContenxt, string type);
        void OnComplete_RestoreUserKeyBySpaceMasterPassword();
        void OnComplete_RestoreUserKeyBySpacePrivateKey();
        void AddAdminRecoveryMember(IEnumerable<long> userIdList);
        void CreateWorkSpace();

        void SuccessCreateObnenixIAccount(CreateSpaceInfo spaceInfo);
        void SuccessCreateWorkSpace(string workspaceName);
        void SuccessSaveRecoveryKey(IUserContext context, string workspaceName, string recoveryKey);
        void FinishCreateWorkspace(bool isInviteMember);

        void Send_RegisterDevice();
        void CancelRegisterDevice(Action resultHandler);

        /// <summary>
        /// NewLoginVM closes the window for any state but None.
        /// </summary>
        void WindowCloseState(CloseState state);
        void SetWindowTitle(string title);
        void SetLoadingView(bool isLoading);
        void SetDimmed(bool isDimmed);
        void CancelAdminEmergencyRecoveryRequest();
    }
}
