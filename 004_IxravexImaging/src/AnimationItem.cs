 /*
  * Holds the frames and repeat count of an animation whose frames are loaded from a file path
  * given to the constructor. LoadImageResource disposes any existing frames, checks the path, then
  * passes the path and this item to WebPDecoder.Decode and returns its result. UnloadImageResource
  * frees the frames but keeps the list for reuse. Dispose also drops the list, which ends the
  * item's use.
  */
 using System;
 using System.Collections.Generic;
 using System.IO;
 using System.Runtime.InteropServices;

namespace Ixravex.Imaging
{
    public sealed class AnimationItem: IDisposable
    {

        private List<AnimationFrame> m_frames = new List<AnimationFrame>();


        private int m_repeatCount = 0;


        public List<AnimationFrame> Frames
        {
            get { return m_frames; }
        }

        public int RepeatCount
        {
            get { return m_repeatCount; }
            set { m_repeatCount = value; }
        }

        public string CryptedWebpFilePath { get { return this._cryptedWebpFilePath; } }

        private string _cryptedWebpFilePath;


        public AnimationItem(string cryptedWebpFilePath)
        {
            _cryptedWebpFilePath = cryptedWebpFilePath;
        }

        /// <summary>
        /// The path stays null here and has no setter, so LoadImageResource always returns false
        /// for items built this way.
        /// </summary>
        public AnimationItem()
        {
        }





        private void dispose()
        {
            if (m_frames != null)
            {
                foreach (IDisposable v in m_frames)
                {
                    if (v != null)
                        v.Dispose();
                }

                m_frames.Clear();
                // Once the list is null, Frames returns null and LoadImageResource returns false.
                m_frames = null;
            }
        }



        public void UnloadImageResource()
        {
            if (m_frames != null)
            {
                foreach (IDisposable v in m_frames)
                {
                    if (v != null)
                        v.Dispose();
                }

                m_frames.Clear();
            }

        }




        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadImageResource()
        {
            // The list is only null after Dispose.
            if (m_frames == null)
                return false;

            // Frames from an earlier load are disposed first, so reloading does not keep their
            // bitmaps alive.
            UnloadImageResource();

            if (string.IsNullOrEmpty(_cryptedWebpFilePath))
                return false;

            if (!File.Exists(_cryptedWebpFilePath))
                return false;

            return WebPDecoder.Decode(_cryptedWebpFilePath, this);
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
