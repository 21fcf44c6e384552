using System;
using SeldaRex;

namespace CyvaRa
{
	public class D2DAnimationFrame : IDisposable
	{
		public WicFormatConverter BitmapSource { get; private set; }
		public int Delay { get; private set; }
		public D2D_RectF Position { get; private set; }
		public DISPOSAL_METHODS DisposalMode { get; private set; }

		/// <summary>
		/// The frame takes ownership of source, and Dispose releases it, so it should not be
		/// disposed elsewhere.
		/// </summary>
		public void Initialize(WICMetadataQueryReader reader, WicFormatConverter source)
		{
			Delay = reader.GetDelay();
			Position = reader.GetPosition();
			BitmapSource = source;
			DisposalMode = reader.GetFrameDisposal();
		}

		#region IDisposable Support

		private bool _disposedValue = false; // To detect redundant calls

		protected virtual void Dispose(bool disposing)
		{
			if (_disposedValue)
				return;

			// Clearing the reference leaves BitmapSource null after disposal, so later readers see
			// no bitmap rather than a released one.
			BitmapSource?.Dispose();
			BitmapSource = null;

			_disposedValue = true;
		}

		/// <summary>
		/// Finalizer.
		/// </summary>
		~D2DAnimationFrame()
		{
			// Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing) weiter oben ein.
			Dispose(false);
		}

		/// <summary>
		/// Helper function to properly dispose off all bitmap objects.
		/// </summary>
		public void Dispose()
		{
			// Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing) weiter oben ein.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
