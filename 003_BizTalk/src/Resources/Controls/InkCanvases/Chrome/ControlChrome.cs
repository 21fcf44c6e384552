/*
 * Keeps a callback taking bounds and transforms before and after a change, plus stylus points.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;

namespace BizTalk.Resources.Controls.InkCanvases.Chrome
{
    public class ControlChrome : Control
    {
        private Action<Rect, Rect, Transform, Transform, StylusPointCollection> _onMouseUpAfterChange;
    }
}
