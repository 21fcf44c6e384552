using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  /// <summary>
  /// TextBox에 포커스가 들어오면 전체 텍스트 선택.
  /// </summary>
  public static partial class TextBoxSelectAllOnFocusBehavior
  {
    /// <summary>
    /// Default false; reassigning an unchanged value does not call OnIsEnabledChanged again.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( TextBoxSelectAllOnFocusBehavior ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, all the text is selected when the text box takes the keyboard focus, by
    /// the keyboard or by a click.
    /// </summary>
    private static void OnIsEnabledChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBox textBox ) )
        return;

      textBox.GotKeyboardFocus -= TextBox_GotKeyboardFocus;
      textBox.PreviewMouseLeftButtonDown -= TextBox_PreviewMouseLeftButtonDown;
      if ( ( bool )e.NewValue )
      {
        textBox.GotKeyboardFocus += TextBox_GotKeyboardFocus;
        textBox.PreviewMouseLeftButtonDown += TextBox_PreviewMouseLeftButtonDown;
      }
    }

    private static void TextBox_GotKeyboardFocus( object sender, KeyboardFocusChangedEventArgs e )
    {
      ( ( TextBox )sender ).SelectAll();
    }

    /// <summary>
    /// The click that brings the focus in must not put the caret where it falls and so undo the
    /// selection.
    /// </summary>
    private static void TextBox_PreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e )
    {
      var textBox = ( TextBox )sender;
      if ( textBox.IsKeyboardFocusWithin )
        return;

      e.Handled = true;
      textBox.Focus();
    }
  }
}
