// Stand-in for the emoticon SDK (an outside library that no registry serves): its entry point,
// which reads the emoticon packs from a folder (each sub-folder a pack, each WebP file in it one
// emoticon), its service interface, the logger it writes to, and the emoticon item and sub-type
// that BizTalk's emoticon manager and items hold.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObnenixEmoticon.Api.Model;

namespace ObnenixEmoticon
{
    public class SdkMain
    {
        private readonly string _packsFolder;

        public SdkMain(string packsFolder)
        {
            _packsFolder = packsFolder;
        }

        /// <summary>
        /// The emoticons of every pack, by pack and file name; none when the folder is missing.
        /// </summary>
        public IReadOnlyList<EmoticonResourceMeta> GetEmoticons()
        {
            if (!Directory.Exists(_packsFolder))
                return new EmoticonResourceMeta[0];

            return Directory.GetDirectories(_packsFolder).OrderBy(d => d)
                .SelectMany(pack => Directory.GetFiles(pack, "*.webp").OrderBy(f => f)
                    .Select(file => new EmoticonResourceMeta(Path.GetFileName(pack) + "/" + Path.GetFileNameWithoutExtension(file), Path.GetFileName(pack), file)))
                .ToList();
        }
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
