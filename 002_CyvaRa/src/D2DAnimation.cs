using System;
using System.Collections.Generic;
using System.Linq;
using SeldaRex;

namespace CyvaRa
{
	public class D2DAnimation : IDisposable
	{
	    public D2D_Color BGColor { get; set; } = new D2D_Color(0x00000000, 0.0f); // Transparent background color.

		// Composed frame is being used at frame 0. In some cases this image has all the image data combined, and none of that is supposed to be displayed.
		// It's used as backdrop to reduce the size of the individual frame bitmaps which may have differing sizes and match "screen"/"global" size.
		public D2DAnimationFrame ComposedFrame
		{
			get
			{
				// Null until the first frame is added; after that it is the same object
				// CurrentRawFrame returns at index 0.
				return _animationFrameList.Count > 0 ? _animationFrameList[0] : null;
			}
		}
		public D2DAnimationFrame CurrentRawFrame => GetCurrentFrameOrNull();

	    public bool Animated { get; set; }

	    private int cIndex;
	    public int CurrentFrameIndex
	    {
	        get { return cIndex; }
	        set { cIndex = value; }
	    }

		private D2D_SizeF _animationSize;
		public D2D_SizeF AnimationSize => _animationSize;

		readonly List<D2DAnimationFrame> _animationFrameList = new List<D2DAnimationFrame>();

		public void Initialize(WICMetadataQueryReader reader)
		{
			_animationSize = reader.GetGlobalFrameSize();
		}

		public void AddFrame(D2DAnimationFrame frame)
		{
			_animationFrameList.Add(frame);
		}

		#region IDisposable Support
		private bool disposedValue = false; // To detect redundant calls

		protected virtual void Dispose(bool disposing)
		{
			if (disposedValue)
				return;

			foreach (D2DAnimationFrame item in _animationFrameList)
				item.Dispose();

			_animationFrameList.Clear();

			disposedValue = true;
		}

		~D2DAnimation()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(false);
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		private D2DAnimationFrame GetCurrentFrameOrNull()
		{
			if (_animationFrameList.Count() == 0)
				return null;

			// The index wraps here on read rather than when it is incremented, so it can sit past
			// the end until the next fetch. For example, with 3 frames, index 3 returns frame 0.
			if (cIndex >= _animationFrameList.Count())
				cIndex = 0;

			return _animationFrameList[cIndex];
		}

		/// <summary>
		/// No bounds check here; GetCurrentFrameOrNull does the wrap back to the first frame.
		/// </summary>
		public void IncrementFrameIndex()
		{
			cIndex++;
		}
	}
}
