/*
 * A modeless popup implementing IWindow by exposing its stored WindowParam through the
 * IWindowParam-typed Param property.
 */
using BizTalk.Main;
using BizTalk.Utility;
using BizTalk.Windows.Template;
using EpBase.Rx;
using EpWindow.Rx;
using System.Windows;

namespace BizTalk.VersionInfo
{
    public partial class VersionInfoWindow : PopupModelessWindow, IWindow
    {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
