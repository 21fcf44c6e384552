using System.Windows.Controls.Primitives;
using System.Windows.Forms.Integration;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// The Windows Forms host that the program's web browser pages are put in.
    /// </summary>
    public class TalkWindowsFormsHost : WindowsFormsHost
    {
    }

    /// <summary>
    /// The popup of recent search keywords.
    /// </summary>
    public class SuggestRecentKeywordsPopup : Popup
    {
    }

    /// <summary>
    /// The animated toast that tells of new notifications on the main window.
    /// </summary>
    public class NotifyAnimationToastVM : MVVM.BaseViewModel
    {
    }
}
