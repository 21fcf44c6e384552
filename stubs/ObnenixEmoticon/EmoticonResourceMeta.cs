// Stand-in for the emoticon SDK (an outside library that no registry serves): the description
// of one emoticon resource that BizTalk's emoticon resources hold.
namespace ObnenixEmoticon
{
}

namespace ObnenixEmoticon.Api.Model
{
    public class EmoticonResourceMeta
    {
    }
}
