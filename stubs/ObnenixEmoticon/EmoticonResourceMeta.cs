// Stand-in for the emoticon SDK (an outside library that no registry serves): the description
// of one emoticon resource that BizTalk's emoticon resources hold: its id, its pack and its file.
namespace ObnenixEmoticon
{
}

namespace ObnenixEmoticon.Api.Model
{
    public class EmoticonResourceMeta
    {
        public EmoticonResourceMeta(string id, string packName, string filePath)
        {
            Id = id;
            PackName = packName;
            FilePath = filePath;
        }

        /// <summary>
        /// The pack's folder name and the file's name without its extension, joined by '/'.
        /// </summary>
        public string Id { get; }
        public string PackName { get; }

        /// <summary>
        /// The emoticon's WebP file.
        /// </summary>
        public string FilePath { get; }
    }
}
