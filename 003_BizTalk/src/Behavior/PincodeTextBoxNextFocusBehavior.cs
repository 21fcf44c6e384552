using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;

namespace BizTalk.Behavior
{
  public static partial class PincodeTextBoxNextFocusBehavior
  {
    /// <summary>
    /// Off by default; setting the same value again does not rerun OnIsEnabledChanged.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( PincodeTextBoxNextFocusBehavior ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );
  }
}
