/*
 * Turns a failed HRESULT and a null-terminated call name into an exception. For hr -1 and
 * "EndDraw" the message reads "hr=-1, EndDraw".
 */
using System;

namespace SeldaRex
{
    public class ComException : Exception
    {
        public unsafe ComException(int hr, char* msg) : base(Convert(hr, msg))
        {
            HResult = hr;
        }

        public ComException(string msg) : base(msg)
        {
        }

        public unsafe static string Convert(int hr, char* msg)
        {
            return "hr=" + hr.ToString() + ", " + new string(msg);
        }
    }
}
