/*
 * Tracks the length of a PasswordBox's password in the attached PasswordLength, exposing only the
 * count and not the text. Setting IsMonitoring to true subscribes to PasswordChanged and sets the
 * length at once. Setting it to false unsubscribes and leaves the last length in place.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public partial class PasswordBoxMonitor : DependencyObject
  {
    public static readonly DependencyProperty IsMonitoringProperty =
      DependencyProperty.RegisterAttached(
        "IsMonitoring",
        typeof( bool ),
        typeof( PasswordBoxMonitor ),
        new UIPropertyMetadata( false, OnIsMonitoringChanged ) );

    /// <summary>
    /// Starts at 0 and is written only while monitoring is on; the value is stored on the password
    /// box itself.
    /// </summary>
    public static readonly DependencyProperty PasswordLengthProperty =
      DependencyProperty.RegisterAttached(
        "PasswordLength",
        typeof( int ),
        typeof( PasswordBoxMonitor ),
        new UIPropertyMetadata( 0 ) );

    /// <summary>
    /// While monitored, PasswordLength follows the length of the password typed.
    /// </summary>
    private static void OnIsMonitoringChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is PasswordBox passwordBox ) )
        return;

      // Removing the handler first keeps it from being added twice.
      passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
      if ( ( bool )e.NewValue )
      {
        passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
        passwordBox.SetValue( PasswordLengthProperty, passwordBox.Password.Length );
      }
    }

    private static void PasswordBox_PasswordChanged( object sender, RoutedEventArgs e )
    {
      var passwordBox = ( PasswordBox )sender;
      passwordBox.SetValue( PasswordLengthProperty, passwordBox.Password.Length );
    }
  }
}
