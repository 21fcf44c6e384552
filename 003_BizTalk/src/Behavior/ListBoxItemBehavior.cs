using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  /// <summary>
  /// Attached switches for ListBoxItem mouse bindings; each is registered without metadata, so it
  /// defaults to false.
  /// </summary>
  public class ListBoxItemBehavior
  {
    /// <summary>
    /// One-click counterpart of the double-click switch below; no change callback is registered for
    /// it.
    /// </summary>
    public static readonly DependencyProperty IsEnabledForOneClickMouseBindingProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabledForOneClickMouseBinding",
        typeof( bool ),
        typeof( ListBoxItemBehavior ) );

    /// <summary>
    ///   MouseBindings 를 통한 기본 표준 LOC에서 제공하는 Double Click 들에 대한 처리가 지정되어 있지 않는 경우
    ///   ListBox의 특정 Item의 더블 클릭시,
    ///   특정 메시지가 보내려지도록 하여, 표준 LOC를 수정하지 않고 기능 적용을 할 수 있도록 한다.
    /// </summary>
    public static readonly DependencyProperty IsEnabledForDoubleClickMouseBindingProperty =
      DependencyProperty.RegisterAttached(
        "IsEnabledForDoubleClickMouseBinding",
        typeof( bool ),
        typeof( ListBoxItemBehavior ) );

  }
}
