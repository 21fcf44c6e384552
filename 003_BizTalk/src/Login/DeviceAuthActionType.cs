/*
 * Maps device-authentication menu actions to the command strings kept in their Description
 * attributes, in both directions.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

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

    /// <summary>
    /// The menu command names that the descriptions give.
    /// </summary>
    public static class DeviceAuthActionTypeExtensions
    {
        public static string GetCommandName(this DeviceAuthActionType actionType)
        {
            // Reads the Description on the field named by ToString; every member needs one, since
            // a missing attribute yields null here and the property access throws.
            return typeof(DeviceAuthActionType).GetField(actionType.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;
        }

        /// <summary>
        /// The action named; null for a name none has.
        /// </summary>
        public static DeviceAuthActionType? FromCommandName(string commandName)
        {
            // Casting to nullable lets FirstOrDefault give null for an unknown name; "logout"
            // gives LOGOUT_COMMAND, while "reboot" gives null.
            return Enum.GetValues(typeof(DeviceAuthActionType)).Cast<DeviceAuthActionType?>().FirstOrDefault(a => a.Value.GetCommandName() == commandName);
        }
    }
}
