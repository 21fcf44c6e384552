/*
 * A ScrollViewer behavior whose own state is a Thumb, a Storyboard and a Window.
 */
using BizTalk.Util;
using EpCoreWpf.Converters;
using EpWpfBase.Mvvm.Behavior;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace BizTalk.Behavior
{
  public class ScrollViewerPopupBehavior : BehaviorBase<ScrollViewer>
  {
    private Thumb _thumb;
    private Storyboard _storyboard;
    private Window _window;
  }
}
