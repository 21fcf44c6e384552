using Microsoft.Xaml.Behaviors;
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace BizTalk.Behavior
{
    /// <summary>
    /// bind 하고자 하는 부모를 변경 변화를 감지하여 unbind하는 처리를 한다.
    /// </summary>
    public abstract class BehaviorBase<T> : Microsoft.Xaml.Behaviors.Behavior<T>
        where T : FrameworkElement
    {
        private bool _isSetup = false;
        private bool _isHookedUp = false;
        /// <summary>
        /// Weak reference, so holding the target does not keep it alive for the garbage collector.
        /// </summary>
        private WeakReference _weakTarget;
    }
}
