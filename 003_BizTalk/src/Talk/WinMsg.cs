namespace BizTalk.Talk.Win32.WinAPI
{
    /// <summary>
    /// Window messages the windows answer.
    /// </summary>
    public enum WinMsg
    {
        HOTKEY = 0x0312
    }
}
