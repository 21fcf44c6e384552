using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;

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
  }
}
