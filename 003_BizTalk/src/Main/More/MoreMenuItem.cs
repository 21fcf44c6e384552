/*
 * Entries the More menu can show; the members have no explicit numbers, so each value follows
 * declaration order from zero.
 */
using System.Diagnostics.CodeAnalysis;

namespace BizTalk.Main.More
{
    public enum MoreMenuItem
    {
        Notice,
        Help,
        Version,
        FileBox,
        Setting,
        ContactUs,
        InviteSpaceMember,
        Administrator,
        DeviceApproveManagement,
        LoadMap,
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        ReissueRecoveryKey,
        RegisterRecoveryKey,
        ExportSpaceKey,
    }
}
