/*
 * A BaseThumb that additionally keeps a rotation transform.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BizTalk.Resources.Controls.InkCanvases.Thumbs
{
    public class MoveThumb : BaseThumb
    {
        #region Field

        private RotateTransform _rotateTransform;
        #endregion
    }
}
