/*
 * Holds the native ID2D1Factory pointer and releases it through the standard dispose pattern.
 * Dispose() calls Dispose(true), which runs DestroyNative, and then tells the garbage collector
 * not to finalize the object. Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SeldaRex
{
    public partial class D2D_Factory : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*               Public Methods                             *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*                Private / Protected Methods               *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Predefined methods, operators, and property accessors *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Methods                                               *
        //*                                                          *
        //************************************************************

        //************************************************************
        //*                                                          *
        //*    Data Members                                          *
        //*                                                          *
        //************************************************************
        private unsafe ID2D1Factory* _pID2D1Factory;

        /// <summary>
        /// Virtual so a subclass can add its own cleanup and then call this one. Only the disposing
        /// branch touches native state, so a call with false leaves the factory pointer as it is.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }
        /// <summary>
        /// There is no disposed flag here, so each call reaches DestroyNative again and repeated
        /// calls rely on DestroyNative being repeatable.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) comes before SuppressFinalize, so if it throws, the object stays
            // registered for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
