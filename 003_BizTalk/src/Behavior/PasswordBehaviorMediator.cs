using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public static partial class PasswordBehaviorMediator
  {
    /// <summary>
    /// Defaults to string.Empty rather than null, so a binding reads an empty password before any
    /// input.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty
      = DependencyProperty.RegisterAttached("Password", typeof( string ), typeof( PasswordBehaviorMediator ),
        new FrameworkPropertyMetadata( string.Empty, OnPasswordPropertyChanged ) );

    /// <summary>
    /// Default false; the Attach callback runs only when the value changes.
    /// </summary>
    public static readonly DependencyProperty AttachProperty =
      DependencyProperty.RegisterAttached( "Attach", typeof( bool ), typeof( PasswordBehaviorMediator ),
        new FrameworkPropertyMetadata( false, Attach ) );

    /// <summary>
    /// No metadata is given, so it starts false and has no callback.
    /// </summary>
    public static readonly DependencyProperty IsUpdatingProperty =
      DependencyProperty.RegisterAttached( "IsUpdating", typeof( bool ), typeof( PasswordBehaviorMediator ) );

    public static readonly DependencyProperty PasswordLengthProperty =
      DependencyProperty.RegisterAttached( "PasswordLength", typeof( int ), typeof( PasswordBehaviorMediator ),
        new PropertyMetadata( default( int ) ) );
  }
}
