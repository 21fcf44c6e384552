/*
 * Anything carrying a TiaraInfo that outside code reads and sets.
 */
namespace BizTalk.Main.Search.CollectionItem.Interface
{
    public interface ISearchTiaraInfo
    {
        ITiaraInfo TiaraInfo { get; set; }
    }
}
