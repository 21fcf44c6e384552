namespace BizTalk.Main.SwitchWorkspace
{
    /// <summary>
    /// A workspace of the switch menu of the main window.
    /// </summary>
    public class SwitchableWorkspaceItem
    {
    }
}
