namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// A user picked for a conversation that is not created yet.
    /// </summary>
    public interface IUserModel
    {
    }
}
