namespace BizTalk.Main.Search.CollectionItem.Interface
{
    /// <summary>
    /// Tracking information attached to a search result row.
    /// </summary>
    public interface ITiaraInfo
    {
    }
}
