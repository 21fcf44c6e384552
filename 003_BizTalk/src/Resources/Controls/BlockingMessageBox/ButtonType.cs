namespace BizTalk.Resources.Controls.BlockingMessageBox
{
    /// <summary>
    /// Buttons a message box offers; the numbers are those of System.Windows.MessageBoxButton.
    /// </summary>
    public enum ButtonType
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4
    }
}
