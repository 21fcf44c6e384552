/*
 * A Thumb that records bounds and transforms on both sides of a change. It starts them as
 * Rect.Empty and the identity transform, not a zero rectangle or null. A dependency property holds
 * a callback that takes the rectangles and transforms from before and after, plus stylus points.
 */
using BizTalk.Resources.Controls.InkCanvases.Helper;
using BizTalk.Resources.Controls.InkCanvases.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Thumbs
{
    public class BaseThumb : Thumb
    {
        #region Field

        private Rect _oldRect = Rect.Empty;
        private Rect _newRect = Rect.Empty;
        private Transform _oldTransform = Transform.Identity;
        private Transform _newTransform = Transform.Identity;

        public static readonly DependencyProperty OnSelectionMoveActionProperty =
            DependencyProperty.Register("OnSelectionMoveAction", typeof(Action<Rect, Rect, Transform, Transform, StylusPointCollection>), typeof(BaseThumb), new FrameworkPropertyMetadata(null));

        protected Control DesignerItem;
        #endregion
    }
}
