/*
 * Wait, or Failed, which the lock mode page sets after a wrong PIN.
 */
namespace BizTalk.Main
{
    public enum ConfirmViewState
    {
        Wait = 0,
        Failed = 1,
    }
}
