namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// Restores the user's key with the recovery key the workspace issued.
    /// </summary>
    public class TalkUseCase_RestoreUserKeyBySpaceMasterPassword
    {
    }

    /// <summary>
    /// Gets the workspace's administrator key with the workspace's master password.
    /// </summary>
    public class TalkUseCase_GetSpaceAdminKeyBySpaceMasterPassword
    {
    }

    /// <summary>
    /// An administrator's approval of a device recovery request.
    /// </summary>
    public class TalkUseCase_Admin_DeviceRecoveryRequests_Approve
    {
    }

    /// <summary>
    /// An administrator's refusal of a device recovery request.
    /// </summary>
    public class TalkUseCase_Admin_DeviceRecoveryRequests_Reject
    {
    }
}
