using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  /// <summary>
  ///   텍스트블럭의 라인수를 제한하고 Ellipsis 시키는 Behavior
  /// </summary>
  public partial class TextBlockMaxLinesBehavior
  {
    /// <summary>
    /// Default 0; each change of value runs OnMaxLinePropertyChanged.
    /// </summary>
    public static readonly DependencyProperty MaxLinesProperty = DependencyProperty.RegisterAttached(
      "MaxLines",
      typeof( int ),
      typeof( TextBlockMaxLinesBehavior ),
      new UIPropertyMetadata( default( int ), OnMaxLinePropertyChanged ) );

    /// <summary>
    /// Static, so one descriptor is shared by every TextBlock using this behavior.
    /// </summary>
    private static DependencyPropertyDescriptor _lineHeightDependencyProperty;

    /// <summary>
    /// Limits the text block to the number of lines (0: no limit), and keeps the limit right when
    /// its line height changes.
    /// </summary>
    private static void OnMaxLinePropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( !( d is TextBlock textBlock ) )
        return;

      if ( _lineHeightDependencyProperty == null )
        _lineHeightDependencyProperty = DependencyPropertyDescriptor.FromProperty( TextBlock.LineHeightProperty, typeof( TextBlock ) );

      _lineHeightDependencyProperty.RemoveValueChanged( textBlock, TextBlock_LineHeightChanged );
      if ( ( int )e.NewValue > 0 )
        _lineHeightDependencyProperty.AddValueChanged( textBlock, TextBlock_LineHeightChanged );

      ApplyMaxLines( textBlock );
    }

    private static void TextBlock_LineHeightChanged( object sender, System.EventArgs e )
    {
      ApplyMaxLines( ( TextBlock )sender );
    }

    /// <summary>
    /// The text wraps and is cut with an ellipsis at the height of the lines allowed.
    /// </summary>
    private static void ApplyMaxLines( TextBlock textBlock )
    {
      int maxLines = ( int )textBlock.GetValue( MaxLinesProperty );
      if ( maxLines <= 0 )
      {
        textBlock.ClearValue( FrameworkElement.MaxHeightProperty );
        return;
      }

      double lineHeight = double.IsNaN( textBlock.LineHeight )
        ? textBlock.FontFamily.LineSpacing * textBlock.FontSize
        : textBlock.LineHeight;
      textBlock.TextWrapping = TextWrapping.Wrap;
      textBlock.TextTrimming = TextTrimming.CharacterEllipsis;
      textBlock.MaxHeight = lineHeight * maxLines;
    }
  }
}
