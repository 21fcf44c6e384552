using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// A toggle button drawn with one image when on and another when off.
    /// </summary>
    public class TwoStateImageButton : ToggleButton
    {
    }

    /// <summary>
    /// The popup of the suggestions under a search box.
    /// </summary>
    public class SuggestPopup : Popup
    {
    }

    /// <summary>
    /// A toast that shows a line of text for a moment.
    /// </summary>
    public class TextToast : ContentControl
    {
    }
}
