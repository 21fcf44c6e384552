namespace BizTalk.Main.Search
{
    /// <summary>
    /// The result tabs of the search window.
    /// </summary>
    public enum SearchCollectionType
    {
    }
}
