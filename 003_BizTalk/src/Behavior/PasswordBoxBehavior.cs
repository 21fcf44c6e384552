/*
 * A Blend behavior that syncs a PasswordBox with the bindable BoundPassword both ways. On attach
 * it subscribes to PasswordChanged and loads BoundPassword into the box. After that, each change
 * from the source is pushed into the box and each keystroke is pushed out to the source. The
 * inequality checks on both paths stop a change from bouncing back.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public partial class PasswordBoxBehavior : Microsoft.Xaml.Behaviors.Behavior<PasswordBox>
  {
    /// <summary>
    /// A null value is shown as an empty password.
    /// </summary>
    public static readonly DependencyProperty BoundPasswordProperty =
      DependencyProperty.Register(
        "BoundPassword",
        typeof( string ),
        typeof( PasswordBoxBehavior ),
        new PropertyMetadata( string.Empty, OnBoundPasswordChanged ) );

    public string BoundPassword
    {
      get { return ( string )GetValue( BoundPasswordProperty ); }
      set { SetValue( BoundPasswordProperty, value ); }
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.PasswordChanged += PasswordBox_PasswordChanged;
      // A binding may have set BoundPassword before attach, when OnBoundPasswordChanged found no
      // box to write to.
      if ( AssociatedObject.Password != ( BoundPassword ?? string.Empty ) )
        AssociatedObject.Password = BoundPassword ?? string.Empty;
    }

    protected override void OnDetaching()
    {
      AssociatedObject.PasswordChanged -= PasswordBox_PasswordChanged;
      base.OnDetaching();
    }

    /// <summary>
    /// A password bound from the source goes into the password box.
    /// </summary>
    private static void OnBoundPasswordChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      var passwordBox = ( ( PasswordBoxBehavior )d ).AssociatedObject;
      string password = ( string )e.NewValue ?? string.Empty;
      // AssociatedObject is null before attach and after detaching; OnAttached applies the value
      // later.
      if ( passwordBox != null && passwordBox.Password != password )
        passwordBox.Password = password;
    }

    /// <summary>
    /// What is typed goes back to the source.
    /// </summary>
    private void PasswordBox_PasswordChanged( object sender, RoutedEventArgs e )
    {
      if ( BoundPassword != AssociatedObject.Password )
        BoundPassword = AssociatedObject.Password;
    }
  }
}
