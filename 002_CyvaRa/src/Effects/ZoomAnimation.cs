/*
 * Runs a WPF zoom effect. Start picks a window, places a ScaleTransform centred on the root
 * window, and animates scale and opacity from From to To over Duration. Subclasses only fix the
 * two ends: 0 to 1 to zoom in, 1 to 0 to zoom out.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace CyvaRa.Effects
{
    /// <summary>
    /// Scales and fades a window's content about the centre of the root window. With no current
    /// window the root window animates itself. CloseAction runs when the animation ends.
    /// </summary>
    public abstract class ZoomAnimation
    {
        public Window CurrentWindow { get; set; }
        public Window RootWindow { get; set; }
        public TimeSpan Duration { get; set; }
        public Action CloseAction { get; set; }

        protected abstract double From { get; }
        protected abstract double To { get; }

        public void Start()
        {
            Window window = CurrentWindow ?? RootWindow;
            // With no window or no UIElement content, the animation is skipped but CloseAction
            // still runs, so a caller waiting to close is not left waiting.
            if (!(window?.Content is UIElement content))
            {
                CloseAction?.Invoke();
                return;
            }

            // The centre is in the animated window's coordinates: a root at Left 100 and 800 wide,
            // with the window at Left 300, gives 100 + 400 − 300 = 200.
            double centerX = RootWindow.Left + RootWindow.ActualWidth / 2 - window.Left;
            double centerY = RootWindow.Top + RootWindow.ActualHeight / 2 - window.Top;
            var scale = new ScaleTransform(From, From, centerX, centerY);
            content.RenderTransform = scale;

            // CubicEase defaults to easing out, so the scale changes quickly at first and slows
            // toward the end.
            var animation = new DoubleAnimation(From, To, new Duration(Duration)) { EasingFunction = new CubicEase() };
            animation.Completed += (s, e) =>
            {
                // Resetting the scale and removing the opacity animation lets the content show at
                // its own opacity again. After a zoom-out it would otherwise stay held at 0.
                content.RenderTransform = Transform.Identity;
                content.BeginAnimation(UIElement.OpacityProperty, null);
                CloseAction?.Invoke();
            };
            scale.BeginAnimation(ScaleTransform.ScaleXProperty, animation);
            scale.BeginAnimation(ScaleTransform.ScaleYProperty, animation);
            // The fade has no easing, so it runs at an even rate while the scale eases.
            content.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(From, To, new Duration(Duration)));
        }
    }

    public class ZoomInAnimation : ZoomAnimation
    {
        protected override double From => 0.0;
        protected override double To => 1.0;
    }

    public class ZoomOutAnimation : ZoomAnimation
    {
        protected override double From => 1.0;
        protected override double To => 0.0;
    }
}
