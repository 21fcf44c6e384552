/*
 * A BaseThumb that keeps a starting angle, a rotation transform, a start vector, a center point
 * and an InkCanvas.
 */
using BizTalk.Resources.Controls.InkCanvases.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Thumbs
{
    // Class::회전기능 개체
    public class RotateThumb : BaseThumb
    {
        #region Field
        
        private double _initialAngle;
        private RotateTransform _rotateTransform;
        private Vector _startVector;
        private Point _centerPoint;
        private InkCanvas _inkCanvas;
        #endregion
    }
}
