namespace BizTalk.Main.Member.Common.RobbyUserActions
{
    /// <summary>
    /// An action that a user's input runs.
    /// </summary>
    public interface IUserActionTarget
    {
    }
}
