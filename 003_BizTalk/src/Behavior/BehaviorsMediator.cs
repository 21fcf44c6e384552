/*
 * Declares two static dependency property fields, named for the cleanup and window chrome
 * behaviors, and holds nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
    public class BehaviorsMediator
    {
        public static readonly DependencyProperty IsCleanupBehaviorUsedProperty;
        public static readonly DependencyProperty IsWindowChromeBehaviorUsedProperty;
    }
}
