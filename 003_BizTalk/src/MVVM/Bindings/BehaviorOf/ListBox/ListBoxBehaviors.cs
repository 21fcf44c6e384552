using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BizTalk.MVVM.Bindings.BehaviorOf.ListBox
{
    public static class ListBoxBehaviors
    {
        private static readonly ScrollDownEnforceTimeset _scrollDownEnforceTimeset = new ScrollDownEnforceTimeset();

        public static ScrollDownEnforceTimeset GetScrollDownEnforceTimeset()
        {
            return _scrollDownEnforceTimeset;
        }
    }

    /// <summary>
    /// Brings a list to its bottom after a wait, for rows whose height settles late.
    /// </summary>
    public class ScrollDownEnforceTimeset
    {
        /// <summary>
        /// After the wait, unless cancelled, scrolls to the bottom and moveOffset pixels on, so a
        /// row that grew meanwhile still shows whole.
        /// </summary>
        public async Task ScrollDownEnforceAfterXMiliseconds(System.Windows.Controls.ListBox listBox, int moveOffset, int delayMilliseconds, Func<bool> isCancel)
        {
            await Task.Delay(delayMilliseconds);
            if (isCancel())
                return;

            var scrollViewer = FindScrollViewer(listBox);
            scrollViewer?.ScrollToVerticalOffset(scrollViewer.ScrollableHeight + moveOffset);
        }

        private static ScrollViewer FindScrollViewer(DependencyObject element)
        {
            if (element is ScrollViewer scrollViewer)
                return scrollViewer;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var found = FindScrollViewer(VisualTreeHelper.GetChild(element, i));
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
