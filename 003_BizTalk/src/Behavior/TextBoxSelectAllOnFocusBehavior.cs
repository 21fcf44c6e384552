using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior.Extension;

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
  }
}
