/*
 * Holds one animation frame: a bitmap paired with a duration value, both set only by the
 * constructor. The frame owns its bitmap, so Dispose releases it and clears the field, after which
 * BitmapImage returns null.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ixravex.Imaging
{
    public sealed class AnimationFrame :  IDisposable
    {
        private Bitmap m_bitmap;
        private int m_duration = 0;

        public Bitmap BitmapImage
        {
            get { return m_bitmap; }
        }

        public int Duration
        {
            get { return m_duration; }
        }



        public AnimationFrame(int duration, Bitmap bitmap)
        {
            m_bitmap = bitmap;
            m_duration = duration;
        }





        private void dispose()
        {
            // The null check makes a second Dispose call do nothing.
            if (m_bitmap != null)
            {
                m_bitmap.Dispose();
                m_bitmap = null;
            }
        }

















        private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                dispose();
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        
    }






}
