using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
  public static partial class TextBoxNumberOnlyBehaviour
  {
    /// <summary>
    /// Static class, so all state lives on each TextBox; default false.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( TextBoxNumberOnlyBehaviour ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );
  }
}
