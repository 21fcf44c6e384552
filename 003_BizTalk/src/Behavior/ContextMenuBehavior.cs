/*
 * Declares one static dependency property identifier, OpenMouseEnable, on a class that keeps no
 * other state.
 */
using BizTalk.Resources.Extensions;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
    public class ContextMenuBehavior
    {
        public static readonly DependencyProperty OpenMouseEnableProperty;
    }
}
