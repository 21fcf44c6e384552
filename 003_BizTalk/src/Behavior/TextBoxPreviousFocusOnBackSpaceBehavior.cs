using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  /// <summary>
  /// BackSpace 로 전 컨트롤로 포커스 이전
  /// </summary>
  public static partial class TextBoxPreviousFocusOnBackSpaceBehavior
  {
    /// <summary>
    /// Off by default; OnIsEnabledChanged runs only when the value flips between false and true.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( TextBoxPreviousFocusOnBackSpaceBehavior ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, BackSpace in an empty text box (or with the caret at its start) moves the
    /// focus back to the previous control.
    /// </summary>
    private static void OnIsEnabledChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBox textBox ) )
        return;

      textBox.PreviewKeyDown -= TextBox_PreviewKeyDown;
      if ( ( bool )e.NewValue )
        textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
    }

    private static void TextBox_PreviewKeyDown( object sender, KeyEventArgs e )
    {
      var textBox = ( TextBox )sender;
      if ( e.Key != Key.Back || textBox.CaretIndex > 0 || textBox.SelectionLength > 0 )
        return;

      e.Handled = true;
      textBox.MoveFocus( new TraversalRequest( FocusNavigationDirection.Previous ) );
    }
  }
}
