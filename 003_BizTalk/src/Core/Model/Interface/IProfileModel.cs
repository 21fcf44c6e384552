namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// A user's profile as the service keeps it.
    /// </summary>
    public partial interface IProfileModel
    {
    }
}
