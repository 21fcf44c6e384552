using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public static partial class PincodeTextBoxLastCaretIndexBehavior
  {
    /// <summary>
    /// Default false; only an actual change of value runs OnIsEnabledChanged.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( PincodeTextBoxLastCaretIndexBehavior ),
        new FrameworkPropertyMetadata( default( bool ),
          OnIsEnabledChanged ) );
  }
}
