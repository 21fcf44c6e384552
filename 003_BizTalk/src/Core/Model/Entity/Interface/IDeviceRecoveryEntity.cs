namespace BizTalk.Core.Model.Entity.Interface
{
    /// <summary>
    /// A request of a member to sign in on a new device, as the service keeps it.
    /// </summary>
    public interface IDeviceRecoveryEntity
    {
    }
}
