// Stand-in for Microsoft.Xaml.Behaviors (an outside library that no registry serves here): a
// behavior or trigger is attached to one element and is told when it is attached and detached.
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
    public abstract class Behavior<T> : Animatable where T : DependencyObject
    {
        private T _associatedObject;

        /// <summary>
        /// The element the behavior is attached to, null while detached.
        /// </summary>
        protected T AssociatedObject => _associatedObject;

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == _associatedObject)
                return;
            if (_associatedObject != null)
                throw new InvalidOperationException("The behavior is already attached to another element.");
            if (!(dependencyObject is T target))
                throw new InvalidOperationException($"The behavior can only be attached to a {typeof(T).Name}.");

            _associatedObject = target;
            OnAttached();
        }

        public void Detach()
        {
            if (_associatedObject == null)
                return;

            OnDetaching();
            _associatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class TriggerBase<T> : Behavior<T> where T : DependencyObject
    {
    }
}
