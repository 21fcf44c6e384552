using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;
using System.Windows.Input;

namespace BizTalk.Behavior
{
  /// <summary>
  /// 텍스트박스에서 최대 길이 초과 시 다음으로 포커스 이동(message lyer 의 Modal 팝업)
  /// </summary>
  public static partial class TextBoxNextFocusOnMaxCharBehavior
  {
    /// <summary>
    /// Off by default; only a change of value runs OnIsEnabledChanged, so re-setting the same value
    /// does nothing.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof( bool ),
        typeof( TextBoxNextFocusOnMaxCharBehavior ),
        new FrameworkPropertyMetadata(
          default( bool ),
          OnIsEnabledChanged ) );

    /// <summary>
    /// While enabled, the focus moves on to the next control once the text box is full.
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
      if ( textBox.MaxLength > 0 && textBox.Text.Length >= textBox.MaxLength && textBox.IsKeyboardFocusWithin )
        textBox.MoveFocus( new TraversalRequest( FocusNavigationDirection.Next ) );
    }
  }
}
