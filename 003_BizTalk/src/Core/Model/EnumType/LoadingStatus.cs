namespace BizTalk.Core.Model.EnumType
{
    /// <summary>
    /// Where a page's loading stands.
    /// </summary>
    public enum LoadingStatus
    {
    }
}
