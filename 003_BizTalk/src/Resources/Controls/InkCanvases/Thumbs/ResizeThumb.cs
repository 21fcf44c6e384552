/*
 * A BaseThumb that keeps a rotation transform, an angle held as a double, and a transform origin
 * point.
 */
using BizTalk.Resources.Controls.InkCanvases.Helper;
using BizTalk.Resources.Controls.InkCanvases.Model;
using BizTalk.Core.Logger;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace BizTalk.Resources.Controls.InkCanvases.Thumbs
{
    // Class::리사이즈 개체
    public class ResizeThumb : BaseThumb
    {
        #region Field

        private RotateTransform _rotateTransform;
        private double _angle;
        private Point _transformOrigin;
        #endregion
    }
}
