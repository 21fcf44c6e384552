/*
 * Carries the details of a failed Direct2D load or render to D2DRenderingFailed handlers: a result
 * code, an HRESULT and an error-info object.
 */
using CyvaRa.Enum;
using System;

namespace CyvaRa
{
	public class D2DRenderingFailedEventArgs : EventArgs
	{
		public D2DRenderingFailedEventArgs(D2DRenderingResultCode d2DRenderingResultCode, int hr)
		{
			ErrorInfo = new D2DWinFormImageControlErrorInfo(hr, d2DRenderingResultCode.ToString());
			D2DRenderingResultCode = d2DRenderingResultCode;
			HResult = hr;
		}

		/// <summary>
		/// When built from existing error info, no step is known, so the code is Unknown and the
		/// HRESULT comes from that info.
		/// </summary>
		public D2DRenderingFailedEventArgs(D2DWinFormImageControlErrorInfo errorInfo)
		{
			ErrorInfo = errorInfo;
			D2DRenderingResultCode = D2DRenderingResultCode.Unknown;
			HResult = errorInfo.HResult;
		}

		public D2DWinFormImageControlErrorInfo ErrorInfo { get; }

		public int HResult { get; }

		public D2DRenderingResultCode D2DRenderingResultCode { get; }
	}
}
