/*
 * A TextBlock behavior that keeps the source text. Its nested EllipseInfo records whether the
 * shown text was cut, a displayed count and the displayed text.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  //http://stackoverflow.com/a/993050
  //https://gist.github.com/anonymous/984be7a8681df9ada27b
  public class TextBlockParagraphEllipsisBehavior : Microsoft.Xaml.Behaviors.Behavior<TextBlock>
  {
    private string _sourceText;
    private class EllipseInfo
    {
      private bool _isEllipsed;
      private int _displayedCount;
      private string _displayedText;
    }

    private EllipseInfo _paragraphEpllipsedInfo;
    private const string _stringHorizontalEllipsis = "…";
    private readonly string[] _newLineSeparatorArr;
  }
}
