/*
 * Moves the keyboard focus to the next control once a TextBox holds its number of characters,
 * while the attached IsEnabled is true. That number is MaxLength, or 1 when MaxLength is 0.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  public static partial class PincodeTextBoxNextFocusBehavior
  {
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( PincodeTextBoxNextFocusBehavior ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, the focus moves on to the next digit's box as soon as this one holds its
    /// digit.
    /// </summary>
    private static void OnIsEnabledChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBox textBox ) )
        return;

      textBox.TextChanged -= TextBox_TextChanged;
      if ( ( bool )e.NewValue )
        textBox.TextChanged += TextBox_TextChanged;
    }

    private static void TextBox_TextChanged( object sender, TextChangedEventArgs e )
    {
      var textBox = ( TextBox )sender;
      // A MaxLength of 0 means no limit in TextBox, so one character counts as full. Example: with
      // MaxLength 0, typing "7" moves the focus on.
      int digits = textBox.MaxLength > 0 ? textBox.MaxLength : 1;
      // IsKeyboardFocusWithin stops text set by code or a binding in an unfocused box from pulling
      // the focus away.
      if ( textBox.Text.Length >= digits && textBox.IsKeyboardFocusWithin )
        textBox.MoveFocus( new TraversalRequest( FocusNavigationDirection.Next ) );
    }
  }
}
