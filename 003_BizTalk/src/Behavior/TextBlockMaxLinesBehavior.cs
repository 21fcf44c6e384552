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
  }
}
