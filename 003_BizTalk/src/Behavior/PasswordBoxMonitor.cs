using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public partial class PasswordBoxMonitor : DependencyObject
  {
    /// <summary>
    /// Starts false; only a change of this flag runs OnIsMonitoringChanged.
    /// </summary>
    public static readonly DependencyProperty IsMonitoringProperty =
      DependencyProperty.RegisterAttached(
        "IsMonitoring",
        typeof( bool ),
        typeof( PasswordBoxMonitor ),
        new UIPropertyMetadata( false, OnIsMonitoringChanged ) );

    /// <summary>
    /// Starts at 0 and has no change callback, so setting it runs no code here.
    /// </summary>
    public static readonly DependencyProperty PasswordLengthProperty =
      DependencyProperty.RegisterAttached(
        "PasswordLength",
        typeof( int ),
        typeof( PasswordBoxMonitor ),
        new UIPropertyMetadata( 0 ) );
  }
}
