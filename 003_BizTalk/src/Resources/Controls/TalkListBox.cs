using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls
{
    /// <summary>
    /// What moved a list: the user with the scroll bar or wheel, or the program (a scroll asked
    /// for in code, or items loaded).
    /// </summary>
    public enum ScrollSource
    {
        ScrollBar,
        Code,
    }

    public enum ScrollPosition
    {
        Top,
        Middle,
        Bottom,
    }

    /// <summary>
    /// The items of a list and where they came from.
    /// </summary>
    public interface IListBoxDataSource
    {
        /// <summary>
        /// The items shown are those kept on this computer, not yet those of the service.
        /// </summary>
        bool IsInitFromDatabase { get; }
    }

    public class ListBoxContainerEventArgs : EventArgs
    {
        public ListBoxContainerEventArgs(object item, ScrollSource scrollSource, bool canScroll, IListBoxDataSource source)
        {
            Item = item;
            ScrollSource = scrollSource;
            CanScroll = canScroll;
            Source = source;
        }

        /// <summary>
        /// The item whose container is made; null when the list scrolled or loaded.
        /// </summary>
        public object Item { get; }
        public ScrollSource ScrollSource { get; }

        /// <summary>
        /// The items are taller than the list.
        /// </summary>
        public bool CanScroll { get; }
        public IListBoxDataSource Source { get; }
    }

    public delegate Task ListBoxContainerAsyncEventHandler(object sender, ListBoxContainerEventArgs e);

    /// <summary>
    /// The list of a conversation's messages: it tells when a message's container is made and,
    /// after every scroll or load, where it stands.
    /// </summary>
    public class TalkListBox : ListBox
    {
        private ScrollViewer _scrollViewer;
        private bool _isScrollingByCode;

        public TalkListBox()
        {
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
        }

        public event EventHandler<ListBoxContainerEventArgs> ContainerGenerating;
        public event ListBoxContainerAsyncEventHandler LoadedDataAfter;

        private bool CanScroll => _scrollViewer != null && _scrollViewer.ScrollableHeight > 0;

        /// <summary>
        /// Scrolls to the item; the scroll counts as one of the program's, not the user's.
        /// </summary>
        public void ScrollIntoViewByCode(object item)
        {
            _isScrollingByCode = true;
            ScrollIntoView(item);
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ContainerGenerating?.Invoke(this, new ListBoxContainerEventArgs(item, ScrollSource.Code, CanScroll, ItemsSource as IListBoxDataSource));
        }

        private async void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.OriginalSource is ScrollViewer scrollViewer)
                _scrollViewer = scrollViewer;

            var scrollSource = _isScrollingByCode || e.ExtentHeightChange != 0 ? ScrollSource.Code : ScrollSource.ScrollBar;
            _isScrollingByCode = false;

            var handler = LoadedDataAfter;
            if (handler != null)
                await handler(this, new ListBoxContainerEventArgs(null, scrollSource, CanScroll, ItemsSource as IListBoxDataSource));
        }

        /// <summary>
        /// The last item whose container shows in the list, or null.
        /// </summary>
        public object GetVisibleLast()
        {
            if (_scrollViewer == null)
                return null;

            var viewport = new Rect(0, 0, _scrollViewer.ViewportWidth, _scrollViewer.ViewportHeight);
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                if (ItemContainerGenerator.ContainerFromIndex(i) is FrameworkElement container && container.IsVisible
                    && container.TransformToAncestor(_scrollViewer).TransformBounds(new Rect(container.RenderSize)).IntersectsWith(viewport))
                    return Items[i];
            }
            return null;
        }

        public ScrollPosition GetScrollPosition()
        {
            if (_scrollViewer == null || _scrollViewer.VerticalOffset <= 0)
                return ScrollPosition.Top;
            return _scrollViewer.VerticalOffset >= _scrollViewer.ScrollableHeight ? ScrollPosition.Bottom : ScrollPosition.Middle;
        }
    }
}
