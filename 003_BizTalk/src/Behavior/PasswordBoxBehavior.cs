using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public partial class PasswordBoxBehavior : Behavior<PasswordBox>
  {
    /// <summary>
    /// Instance property, not attached; starts as string.Empty, and each change runs
    /// OnBoundPasswordChanged.
    /// </summary>
    public static readonly DependencyProperty BoundPasswordProperty =
      DependencyProperty.Register(
        "BoundPassword",
        typeof( string ),
        typeof( PasswordBoxBehavior ),
        new PropertyMetadata( string.Empty, OnBoundPasswordChanged ) );
  }
}
