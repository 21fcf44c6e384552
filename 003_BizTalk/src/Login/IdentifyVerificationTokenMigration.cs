/*
 * An internal class holding one bool flag, _isMigrated.
 */
namespace BizTalk.Login
{
    internal class IdentifyVerificationTokenMigration
    {
        private bool _isMigrated;
    }
}
