// Stand-in for EpBase.Util.ByteSize of the EpBase library (an outside library that no registry
// serves): a size in bytes, which BizTalk only holds.
namespace EpBase.Util
{
    public struct ByteSize
    {
    }
}
