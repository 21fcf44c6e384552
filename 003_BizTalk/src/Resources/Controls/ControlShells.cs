using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using BizTalk.MVVM;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// The turning circle shown while a window waits for work to finish.
    /// </summary>
    public class LoadingCircle : ProgressBar
    {
    }

    /// <summary>
    /// A button drawn with an image for each of its states (normal, over, pressed, disabled).
    /// </summary>
    public class StateImageButton : Button
    {
    }

    /// <summary>
    /// A toggle button drawn with an image for each of its states.
    /// </summary>
    public class StateImageToggleButton : ToggleButton
    {
    }

    /// <summary>
    /// One button of the global navigation bar, drawn with an image; one of them is chosen at a time.
    /// </summary>
    public class NavBarImageRadioButton : RadioButton
    {
    }

    /// <summary>
    /// The text box a search is typed into.
    /// </summary>
    public class SearchTextBox : TextBox
    {
    }

    /// <summary>
    /// The bar that tells the user the network cannot be reached.
    /// </summary>
    public class NetworkNotificationBar : ContentControl
    {
    }

    /// <summary>
    /// Shows an image, playing it when it is an animated GIF.
    /// </summary>
    public class GifPlayableImageEx : Image
    {
    }

    /// <summary>
    /// A scroll viewer whose content is scaled to the space it has.
    /// </summary>
    public class AutoScaleScrollViewer : ScrollViewer
    {
    }

    /// <summary>
    /// The image viewer's Direct2D image control, CyvaRa's Windows Forms host of it.
    /// </summary>
    public class BizTalkD2DImage_WinFormControl : CyvaRa.WindowsFormsHost_D2DImage
    {
    }

    /// <summary>
    /// The rich text box conversation input boxes are built on.
    /// </summary>
    public class TalkBaseRichTextBox : RichTextBox
    {
    }

    /// <summary>
    /// The rich text box in which the text of a new task is edited.
    /// </summary>
    public class TaskRichTextBox : RichTextBox
    {
    }

    /// <summary>
    /// Shows the image being edited in the image editor.
    /// </summary>
    public class ImageEditorViewer : ContentControl
    {
    }

    /// <summary>
    /// Page shown in place of a view when the network cannot be reached.
    /// </summary>
    public class NetworkErrorPageVM : NetworkErrorPageVMBase
    {
    }

    /// <summary>
    /// Receives what the window title bar asks of its window.
    /// </summary>
    public interface IWindowTitleBarDelegate
    {
        void WindowMinimize(NonDisposableBaseViewModel source);
        void WindowAdjustSize(NonDisposableBaseViewModel source);
        void CloseWindow(NonDisposableBaseViewModel source, bool bByKeyboardInput);
    }

    /// <summary>
    /// Gives the view model of a window's title bar.
    /// </summary>
    public interface IWindowTitleBarViewModelProvider
    {
        WindowTitleBarVM WindowTitleBarVM { get; }
    }
}
