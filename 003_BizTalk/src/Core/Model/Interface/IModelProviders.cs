namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// Gives the bots and extensions of the workspace.
    /// </summary>
    public interface IExtensionModelProvider
    {
    }

    /// <summary>
    /// Gives the work board items of the user.
    /// </summary>
    public interface IWorkBoardProvider
    {
    }

    /// <summary>
    /// Gives the members' device recovery requests, for the administrators.
    /// </summary>
    public interface IDeviceRecoveryModelProvider
    {
    }
}
