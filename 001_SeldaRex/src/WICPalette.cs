/*
 * Wraps an IWICPalette pointer and follows the same dispose pattern as the other wrappers.
 * Dispose() calls Dispose(true), which runs DestroyNative, and then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace SeldaRex
{
    public partial class WICPalette : IDisposable
    {
        //************************************************************
        //*                                                          *
        //*               Construction / Destruction                 *                                   *
        //*                                                          *
        //************************************************************
        public WICPalette()
        {
        }

        /// <summary>
        /// Returns the raw palette pointer. The constructor leaves the field unassigned, which for
        /// a class field still means null, so this returns null until a pointer is stored.
        /// </summary>
        public unsafe IWICPalette* Get_IWICWICPalette()
        {
            return _pIWICPalette;
        }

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
        private unsafe IWICPalette* _pIWICPalette;

        /// <summary>
        /// Virtual so a derived wrapper can run its own cleanup and then call this one. With
        /// disposing false nothing happens.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyNative();
            }
        }
        public void Dispose()
        {
            // If Dispose(true) throws, SuppressFinalize is skipped and the object stays registered
            // for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
