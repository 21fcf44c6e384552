/*
 * Keeps a TextBox to digits while the attached IsEnabled is true, by stopping input before it
 * lands. Three paths are covered: typed text through PreviewTextInput, the space key through
 * PreviewKeyDown, and pasting through the DataObject pasting handler. Each path refuses anything
 * that is not all digits.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;
using System.Linq;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  public static partial class TextBoxNumberOnlyBehaviour
  {
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( TextBoxNumberOnlyBehaviour ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, the text box takes digits only: typed, pasted or spaces are refused unless
    /// they are digits.
    /// </summary>
    private static void OnIsEnabledChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBox textBox ) )
        return;

      // All three handlers are removed first, so enabling twice does not attach them twice.
      textBox.PreviewTextInput -= TextBox_PreviewTextInput;
      textBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
      DataObject.RemovePastingHandler( textBox, TextBox_Pasting );
      if ( ( bool )e.NewValue )
      {
        textBox.PreviewTextInput += TextBox_PreviewTextInput;
        textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
        DataObject.AddPastingHandler( textBox, TextBox_Pasting );
      }
    }

    private static bool IsDigitsOnly( string text )
    {
      // Null or empty text counts as not digits. char.IsDigit accepts any Unicode decimal digit,
      // not only 0 to 9; Arabic-Indic digits, for example, pass.
      return !string.IsNullOrEmpty( text ) && text.All( char.IsDigit );
    }

    private static void TextBox_PreviewTextInput( object sender, TextCompositionEventArgs e )
    {
      e.Handled = !IsDigitsOnly( e.Text );
    }

    /// <summary>
    /// A space is a key, not text input, so it is refused here.
    /// </summary>
    private static void TextBox_PreviewKeyDown( object sender, KeyEventArgs e )
    {
      if ( e.Key == Key.Space )
        e.Handled = true;
    }

    private static void TextBox_Pasting( object sender, DataObjectPastingEventArgs e )
    {
      // A paste with no Unicode text, such as an image, is cancelled as a whole, and so is one
      // with any non-digit, such as "12 3".
      if ( !( e.DataObject.GetData( DataFormats.UnicodeText ) is string text ) || !IsDigitsOnly( text ) )
        e.CancelCommand();
    }
  }
}
