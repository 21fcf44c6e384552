namespace BizTalk.Core.Enums
{
    /// <summary>
    /// Order in which a list is fetched.
    /// </summary>
    public enum SortOrder
    {
    }
}
