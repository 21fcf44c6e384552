/*
 * Holds an error's message and HResult code, copied from a ComException when one is given, which
 * is then also kept.
 */
using SeldaRex;
using System;

namespace CyvaRa
{
	public class D2DWinFormImageControlErrorInfo
	{
		public D2DWinFormImageControlErrorInfo(ComException e)
		{
			InternalException = e;
			ErrorMsg = e.Message;
			HResult = e.HResult;
		}

		public D2DWinFormImageControlErrorInfo(int hr, string errorMsg)
		{
			ErrorMsg = errorMsg;
			HResult = hr;
		}

		public string ErrorMsg { get; private set; }
		public int HResult { get; private set; }
		/// <summary>
		/// Stays null when built from a bare code and message.
		/// </summary>
		public Exception InternalException { get; private set; }
	}
}
