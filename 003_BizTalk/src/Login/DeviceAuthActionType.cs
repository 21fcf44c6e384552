using System.ComponentModel;

namespace BizTalk.Login
{
    public enum DeviceAuthActionType
    {
        [Description("request_admin")]
        REQUEST_ADMIN_COMMAND,
        [Description("admin_auth_by_recovery_key")]
        ADMIN_AUTH_BY_RECOVERY_KEY_COMMAND,
        [Description("logout")]
        LOGOUT_COMMAND,
        [Description("admin_auth_by_emergency_key")]
        ADMIN_AUTH_BY_EMERGENCY_KEY_COMMAND
    }
}
