/*
 * Declares a behaviors trigger that attaches to any FrameworkElement and registers a bool
 * TriggerOnNoChange dependency property, defaulting to false.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;

namespace BizTalk.Triggers
{
    public class ScrollTrigger : TriggerBase<FrameworkElement>
    {
        public static readonly DependencyProperty TriggerOnNoChangeProperty =
            DependencyProperty.Register("TriggerOnNoChange", typeof(bool),
            typeof(ScrollTrigger), new PropertyMetadata(false));
    }
}
