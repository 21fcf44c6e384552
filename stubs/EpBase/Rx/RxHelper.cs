// Stand-in for EpBase.Rx (an outside library that no registry serves): the Rx helpers that
// BizTalk's files import statically; they call none of them.
namespace EpBase.Rx
{
    public static class RxHelper
    {
    }
}
