using System.Windows;
using System.Windows.Controls;
using BizTalk.Extension;
using EpWpfBase.LabServices;
using Microsoft.Xaml.Behaviors.Core;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;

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

    /// <summary>
    /// The element given becomes the one the element's window places its toasts against, at
    /// every position; the element given before is let go.
    /// </summary>
    private static void SetToastPositionPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      WhenInWindow( d, view =>
      {
        foreach ( ToastPosition position in System.Enum.GetValues( typeof( ToastPosition ) ) )
        {
          if ( e.OldValue is FrameworkElement oldElement )
            view.ReleaseToastBasedComponent( oldElement, position );
          if ( e.NewValue is FrameworkElement newElement )
            view.SetToastBasedComponent( newElement, position );
        }
      } );
    }

    /// <summary>
    /// Each toast config set (a view model's toast, bound) is shown by the element's window.
    /// </summary>
    private static void ToastConfigPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      if ( e.NewValue is ToastConfig toastConfig )
        WhenInWindow( d, view => view.ShowToast( toastConfig ) );
    }

    /// <summary>
    /// Runs the action with the window of the element when that window shows toasts: now, or once
    /// the element is loaded into it.
    /// </summary>
    private static void WhenInWindow( DependencyObject d, System.Action<IToastableView> action )
    {
      if ( Window.GetWindow( d ) is IToastableView view )
      {
        action( view );
        return;
      }

      if ( !( d is FrameworkElement element ) || element.IsLoaded )
        return;

      RoutedEventHandler onLoaded = null;
      onLoaded = ( sender, args ) =>
      {
        element.Loaded -= onLoaded;
        if ( Window.GetWindow( element ) is IToastableView loadedView )
          action( loadedView );
      };
      element.Loaded += onLoaded;
    }
  }
}
