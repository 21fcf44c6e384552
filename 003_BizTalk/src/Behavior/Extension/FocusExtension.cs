using System.Runtime.CompilerServices;
using System.Windows;

namespace BizTalk.Behavior.Extension
{
  /// <summary>
  /// Focus 처리를 위한 기능 부여
  /// </summary>
  public static partial class FocusExtension
  {
    /// <summary>
    /// The callback fires only on a change, so assigning true twice does not refocus; reset to
    /// false first.
    /// </summary>
    public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.RegisterAttached
    (
      "IsFocused",
      typeof( bool ),
      typeof( FocusExtension ),
      new UIPropertyMetadata( default( bool ), IsFocusedPropertyChanged )
    );

    /// <summary>
    /// Defaults false; a change runs LoadedFocusedElementPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty LoadedFocusedElementProperty =
      DependencyProperty.RegisterAttached(
        "LoadedFocusedElement",
        typeof( bool ),
        typeof( FocusExtension ),
        new UIPropertyMetadata( default( bool ), LoadedFocusedElementPropertyChanged ) );

    public static readonly DependencyProperty VisibleFocusedElementProperty =
      DependencyProperty.RegisterAttached(
        "VisibleFocusedElement",
        typeof( bool ),
        typeof( FocusExtension ),
        new UIPropertyMetadata( default( bool ), VisibleFocusedElementPropertyChanged ) );
  }
}
