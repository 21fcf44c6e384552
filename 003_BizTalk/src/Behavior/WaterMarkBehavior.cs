using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BizTalk.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
  /// <summary>
  /// Watermark 텍스트 변경 처리(Not In Used)
  /// </summary>
  public partial class WaterMarkBehavior : Behavior<FrameworkElement>
  {
    /// <summary>
    /// Static and mutable, so a change here applies to every watermark.
    /// </summary>
    private static double angle = 3;
    private static double opacity = 0.05;

    /// <summary>
    /// Typed as DataSeriyTaskType rather than text; each change runs WaterMarkTextsPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty WaterMarkTextsProperty = DependencyProperty.RegisterAttached(
      "WaterMarkTexts",
      typeof( DataSeriyTaskType ),
      typeof( WaterMarkBehavior ),
      new FrameworkPropertyMetadata( default( DataSeriyTaskType ), WaterMarkTextsPropertyChanged ) );

    /// <summary>
    /// Defaults to true, so the watermark is on unless turned off.
    /// </summary>
    public static readonly DependencyProperty IsEnableWarterMarkProperty = DependencyProperty.RegisterAttached(
      "IsEnableWarterMark",
      typeof( bool ),
      typeof( WaterMarkBehavior ),
      new FrameworkPropertyMetadata( true, IsEnableWarterMarkPropertyChanged ) );
  }
}
