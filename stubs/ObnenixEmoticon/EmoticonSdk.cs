// Stand-in for the emoticon SDK (an outside library that no registry serves): its entry point,
// its service interface, the logger it writes to, and the emoticon item and sub-type that
// BizTalk's emoticon manager and items hold.
namespace ObnenixEmoticon
{
    public class SdkMain
    {
    }

    public interface IEmoticonSDK
    {
    }

    public interface ISimpleLogger
    {
    }
}

namespace ObnenixEmoticon.Api
{
}

namespace ObnenixEmoticon.Api.Model
{
    public interface IEmoticonItem
    {
    }

    public enum EmoticonSubType
    {
    }
}
