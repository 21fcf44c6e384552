/*
 * Attached properties that make a PasswordBox's password bindable through Password. Attach set to
 * true subscribes to PasswordChanged, and each change writes the typed text into Password. A
 * Password set from a binding is pushed into the box. IsUpdating is raised around the write-back
 * so the change callback does not push the same text into the box again. PasswordLength is
 * refreshed on both paths.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public static partial class PasswordBehaviorMediator
  {
    /// <summary>
    /// Defaults to the empty string, and a null value set here is treated as empty.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty
      = DependencyProperty.RegisterAttached("Password", typeof( string ), typeof( PasswordBehaviorMediator ),
        new FrameworkPropertyMetadata( string.Empty, OnPasswordPropertyChanged ) );

    /// <summary>
    /// Must be true on the box for typing to reach Password; without it, setting Password still
    /// updates the box.
    /// </summary>
    public static readonly DependencyProperty AttachProperty =
      DependencyProperty.RegisterAttached( "Attach", typeof( bool ), typeof( PasswordBehaviorMediator ),
        new FrameworkPropertyMetadata( false, Attach ) );

    /// <summary>
    /// True only while PasswordBox_PasswordChanged writes to Password.
    /// </summary>
    public static readonly DependencyProperty IsUpdatingProperty =
      DependencyProperty.RegisterAttached( "IsUpdating", typeof( bool ), typeof( PasswordBehaviorMediator ) );

    /// <summary>
    /// The number of characters in the box, rewritten after each change on either path; it stays 0
    /// until the first change.
    /// </summary>
    public static readonly DependencyProperty PasswordLengthProperty =
      DependencyProperty.RegisterAttached( "PasswordLength", typeof( int ), typeof( PasswordBehaviorMediator ),
        new PropertyMetadata( default( int ) ) );

    /// <summary>
    /// A password set from the source goes into the password box, unless it came from the box
    /// itself.
    /// </summary>
    private static void OnPasswordPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is PasswordBox passwordBox ) )
        return;

      string password = ( string )e.NewValue ?? string.Empty;
      if ( !( bool )passwordBox.GetValue( IsUpdatingProperty ) && passwordBox.Password != password )
        passwordBox.Password = password;
      // The length is read from the box after it is updated, so it matches the box even when the
      // box already held the text.
      passwordBox.SetValue( PasswordLengthProperty, passwordBox.Password.Length );
    }

    /// <summary>
    /// While attached, each change in the password box goes to the Password property.
    /// </summary>
    private static void Attach( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is PasswordBox passwordBox ) )
        return;

      // Removing the handler first keeps a single subscription when Attach is set to true twice.
      passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
      if ( ( bool )e.NewValue )
        passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
    }

    private static void PasswordBox_PasswordChanged( object sender, RoutedEventArgs e )
    {
      var passwordBox = ( PasswordBox )sender;
      // IsUpdating is reset in finally, so a write to the binding that throws does not leave the
      // box ignoring later changes from the source.
      passwordBox.SetValue( IsUpdatingProperty, true );
      try
      {
        passwordBox.SetValue( PasswordProperty, passwordBox.Password );
      }
      finally
      {
        passwordBox.SetValue( IsUpdatingProperty, false );
      }
      passwordBox.SetValue( PasswordLengthProperty, passwordBox.Password.Length );
    }
  }
}
