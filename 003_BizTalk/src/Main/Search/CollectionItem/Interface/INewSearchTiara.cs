/*
 * Read-only search record: keyword, document id and rank, and collection name.
 */
namespace BizTalk.Main.Search.CollectionItem.Interface
{
    public interface INewSearchTiara
    {
        string Keyword { get; }
        string DocId { get; }
        long DocRank { get; }
        string Collection { get; }
    }
}
