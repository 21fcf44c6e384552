using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  /// <summary>
  ///   Window를 핸들링하는 BehaviorPattern입니다.
  /// </summary>
  public partial class WindowBehavior : Microsoft.Xaml.Behaviors.Behavior<Window>
  {
    /// <summary>
    /// Starts false; OnWindowCloseChanged runs only when the value actually changes.
    /// </summary>
    public static readonly DependencyProperty CloseProperty =
      DependencyProperty.RegisterAttached( "Close",

        typeof( bool ),

        typeof( WindowBehavior ),

        new UIPropertyMetadata( false, OnWindowCloseChanged ) );

    /// <summary>
    /// Setting Close to true closes the window, set on the window itself or on an element in it.
    /// </summary>
    private static void OnWindowCloseChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( bool )e.NewValue )
        return;

      ( d as Window ?? Window.GetWindow( d ) )?.Close();
    }
  }
}
