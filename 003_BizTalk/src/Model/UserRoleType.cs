namespace BizTalk.Model
{
    /// <summary>
    /// The role of the signed-in user in the workspace.
    /// </summary>
    public enum UserRoleType
    {
    }
}
