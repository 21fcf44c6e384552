/*
 * Exposes a window's top-left point and size from one stored Rect. The tuple property returns
 * both, so all three getters agree with _rect.
 */
using System.Windows;

namespace BizTalk.Windows.Location
{
    public interface IWindowLocationBuilder
    {
        Point GetWindowTopLeft { get; }
        Size GetWindowSize { get; }
        (Point startPt, Size windowSize) GetWindowLocation { get; }
    }

    public class WindowLocationBuilder : IWindowLocationBuilder
    {
        /// <summary>
        /// Protected so subclasses can assign it; every getter reads it live, so a change shows up
        /// on the next read.
        /// </summary>
        protected Rect _rect;

        public Point GetWindowTopLeft => _rect.TopLeft;

        public Size GetWindowSize => _rect.Size;

        public (Point startPt, Size windowSize) GetWindowLocation => (GetWindowTopLeft, GetWindowSize);
    }
}
