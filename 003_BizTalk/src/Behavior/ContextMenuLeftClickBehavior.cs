/*
 * Declares, on a static class, the IsLeftClickEnabled dependency property identifier; the class
 * keeps no other state.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Behavior;
using BizTalk.Resources.Extensions;
using BizTalk.Resources.UIController;

namespace BizTalk.Behavior
{
    public static class ContextMenuLeftClickBehavior
    {
        public static readonly DependencyProperty IsLeftClickEnabledProperty;
    }
}
