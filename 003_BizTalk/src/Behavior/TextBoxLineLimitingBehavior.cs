/*
 * A TextBox behavior that registers TextBoxMaxAllowedLines, an attached integer that defaults to
 * 0; as an attached property it can be set on any element.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
  public class TextBoxLineLimitingBehavior : Microsoft.Xaml.Behaviors.Behavior<TextBox>
  {
    public static readonly DependencyProperty TextBoxMaxAllowedLinesProperty = DependencyProperty.RegisterAttached(
      "TextBoxMaxAllowedLines",
      typeof( int ),
      typeof( TextBoxLineLimitingBehavior ),
      new UIPropertyMetadata( 0 ) );
  }
}
