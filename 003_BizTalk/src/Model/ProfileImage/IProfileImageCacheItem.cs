namespace BizTalk.Model.ProfileImage
{
    /// <summary>
    /// A profile image kept in the cache.
    /// </summary>
    public partial interface IProfileImageCacheItem
    {
    }
}
