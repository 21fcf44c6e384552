namespace BizTalk.Helper
{
    /// <summary>
    /// A low-level keyboard hook of the main window, which sees keys pressed in other programs.
    /// </summary>
    public class KeyboardHook
    {
    }
}
