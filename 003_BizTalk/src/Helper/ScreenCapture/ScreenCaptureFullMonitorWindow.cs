/*
 * Holds the state of a full-monitor capture window: the mouse points where a drag was pressed and
 * released, the grid, border and label drawn for the selection, two ordered sets of placement
 * positions, and a reactive flag telling whether an area is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EpBase.Rx;

namespace BizTalk.Helper.ScreenCapture
{
    public sealed class ScreenCaptureFullMonitorWindow : AbstractScreenCaptureWindow
    {
        /// <summary>
        /// Gives the left and top at which target would sit for one placement, along with a bool
        /// result.
        /// </summary>
        private delegate bool GetMagneticPosition(FrameworkElement target, out double left, out double top);

        private enum MagneticPosition
        {
            SouthEast,
            EastSouth,
            EastNorth,
            NorthEast,
            NorthWest,
            WestNorth,
            WestSouth,
            SourthWest,
            Center
        }

        private enum ThumPosition
        {
            North,
            South,
            West,
            East,
            NorthWest,
            NorthEast,
            SouthWest,
            SouthEast
        }

        private Point _pressMousePoint;
        private Point _releaseMousePoint;
        
        private Grid _captureGrid;
        private Border _sizeBorder;
        private Label _sizeLabel;
        
        private readonly MagneticPosition[] _menuGirdPositionSet;
        private readonly MagneticPosition[] _sizeBorderPositionSet;

        /// <summary>
        /// Maps each placement to the function that works out its spot.
        /// </summary>
        private Dictionary<MagneticPosition, GetMagneticPosition> _getMagneticPositionDictionary;
        
        private readonly RxProperty<bool> _isCaptureAreaSelected = new RxProperty<bool>(false);

        private readonly List<IDisposable> _disposeBag = new List<IDisposable>();
    }
}
