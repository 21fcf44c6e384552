using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  /// <summary>
  ///   Window를 핸들링하는 BehaviorPattern입니다.
  /// </summary>
  public partial class WindowBehavior : Behavior<Window>
  {
    /// <summary>
    /// Starts false; OnWindowCloseChanged runs only when the value actually changes.
    /// </summary>
    public static readonly DependencyProperty CloseProperty =
      DependencyProperty.RegisterAttached( "Close",

        typeof( bool ),

        typeof( WindowBehavior ),

        new UIPropertyMetadata( false, OnWindowCloseChanged ) );
  }
}
