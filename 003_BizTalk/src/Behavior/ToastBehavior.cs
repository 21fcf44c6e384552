using System.Windows;
using System.Windows.Controls;
using BizTalk.Extension;
using EpWpfBase.LabServices;
using Microsoft.Xaml.Behaviors.Core;

namespace BizTalk.Behavior
{
  public partial class ToastBehavior
  {
    /// <summary>
    /// The registered name is SetToastPosition, without the usual Property suffix; default null.
    /// </summary>
    public static readonly DependencyProperty SetToastPosition = DependencyProperty.RegisterAttached(
      "SetToastPosition",
      typeof( FrameworkElement ),
      typeof( ToastBehavior ),
      new FrameworkPropertyMetadata( null, SetToastPositionPropertyChanged ) );

    /// <summary>
    /// Default default(ToastConfig); a change runs ToastConfigPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty ToastConfig = DependencyProperty.RegisterAttached(
      "ToastConfig",
      typeof( ToastConfig ),
      typeof( ToastBehavior ),
      new FrameworkPropertyMetadata( default( ToastConfig ), ToastConfigPropertyChanged ) );
  }
}
