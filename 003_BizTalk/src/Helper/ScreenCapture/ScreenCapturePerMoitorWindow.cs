/*
 * A per-monitor capture window with two static callbacks that every instance shares.
 */
using System;

namespace BizTalk.Helper.ScreenCapture
{
    public sealed class ScreenCapturePerMoitorWindow : AbstractScreenCaptureWindow
    {
        private static Action<int> ClickedWindowHashEvent;
        private static Action WincowCloseSyncEvent;
    }
}
