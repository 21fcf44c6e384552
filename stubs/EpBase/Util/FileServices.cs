// Stand-in for EpBase.Util.IO (an outside library that no registry serves): the file, directory
// and path services that BizTalk's emoticon resources hold.
namespace EpBase.Util.IO
{
    public interface IFileService
    {
    }

    public interface IDirectroyService
    {
    }

    public interface IPathService
    {
    }
}
