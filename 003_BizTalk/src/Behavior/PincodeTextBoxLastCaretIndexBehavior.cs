/*
 * Pins a TextBox's caret to the end of its text while the attached IsEnabled is true. Enabling
 * subscribes to SelectionChanged and moves the caret to the end at once. After that, each
 * selection or caret move is undone by setting CaretIndex back to Text.Length.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  public static partial class PincodeTextBoxLastCaretIndexBehavior
  {
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( PincodeTextBoxLastCaretIndexBehavior ),
        new FrameworkPropertyMetadata( default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, the caret stays after the last digit, wherever a click or an arrow key puts
    /// it.
    /// </summary>
    private static void OnIsEnabledChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBox textBox ) )
        return;

      textBox.SelectionChanged -= TextBox_SelectionChanged;
      if ( ( bool )e.NewValue )
      {
        textBox.SelectionChanged += TextBox_SelectionChanged;
        textBox.CaretIndex = textBox.Text.Length;
      }
    }

    private static void TextBox_SelectionChanged( object sender, RoutedEventArgs e )
    {
      var textBox = ( TextBox )sender;
      // Setting CaretIndex raises SelectionChanged again, but the caret is then at the end with
      // nothing selected, so this test fails and the loop stops. Example: with text "12", a click
      // at index 1 is moved back to 2.
      if ( textBox.SelectionLength > 0 || textBox.CaretIndex != textBox.Text.Length )
        textBox.CaretIndex = textBox.Text.Length;
    }
  }
}
