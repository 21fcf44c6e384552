/*
 * Steps of the emergency-key page, from the start through key reissue to completion.
 */
namespace BizTalk.Login
{
    public enum AuthByEmergencyKeyState
    {
        Init,
        Wait,
        RecoveryKeyReissuance,
        Complete
    }
}
