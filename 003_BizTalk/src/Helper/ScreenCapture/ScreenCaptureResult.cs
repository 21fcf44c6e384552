/*
 * Flags for a capture's outcome: low bits name the actions taken, high bits the overall status,
 * and the two can be combined.
 */
using System;

namespace BizTalk.Helper.ScreenCapture
{
    [Flags]
    public enum ScreenCaptureResult
    {
        None         = 0x00,
        Cancel       = 0x01,
        SaveFile     = 0x02,
        SaveClipboard= 0x04,
        SendClipboard= 0x08,

        Error  = 0x10000000,
        Fail   = 0x20000000,
        Success= 0x40000000 
    }
}
