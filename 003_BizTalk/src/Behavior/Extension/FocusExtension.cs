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

    /// <summary>
    /// Moves the focus to the element when the value becomes true.
    /// </summary>
    private static void IsFocusedPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( ( bool )e.NewValue && d is UIElement element )
        element.Focus();
    }

    /// <summary>
    /// While true, the element takes the focus each time it is loaded (now, if it already is).
    /// </summary>
    private static void LoadedFocusedElementPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is FrameworkElement element ) )
        return;

      element.Loaded -= FocusElement_Loaded;
      if ( !( bool )e.NewValue )
        return;

      element.Loaded += FocusElement_Loaded;
      if ( element.IsLoaded )
        element.Focus();
    }

    private static void FocusElement_Loaded( object sender, RoutedEventArgs e )
    {
      ( ( FrameworkElement )sender ).Focus();
    }

    /// <summary>
    /// While true, the element takes the focus each time it becomes visible (now, if it is).
    /// </summary>
    private static void VisibleFocusedElementPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is UIElement element ) )
        return;

      element.IsVisibleChanged -= FocusElement_IsVisibleChanged;
      if ( !( bool )e.NewValue )
        return;

      element.IsVisibleChanged += FocusElement_IsVisibleChanged;
      if ( element.IsVisible )
        element.Focus();
    }

    private static void FocusElement_IsVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
    {
      if ( ( bool )e.NewValue )
        ( ( UIElement )sender ).Focus();
    }
  }
}
