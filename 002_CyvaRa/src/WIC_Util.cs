/*
 * Keeps a shared WIC imaging factory and a Direct2D factory, each created on first use, and
 * decodes images from a stream or a file into format-converted bitmap sources. Decode errors are
 * logged and returned as null instead of being thrown. The fitting helpers compute where a source
 * of a given size is drawn inside a target: centered at natural size, or scaled uniformly and
 * centered. Cleanup disposes both factories, and the next access creates new ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SeldaRex;
using System.Windows;

namespace CyvaRa
{
	public static class WIC_Util
	{
		/// <summary>
		/// Created on first read and again after Cleanup, so every decode in this class shares one
		/// instance.
		/// </summary>
		public static WicImagingFactory WicImagingFactory
		{
			get
			{
				if (WIC_Util._wicImagingFactory == null)
				{
					WIC_Util.InitWicImagingFactory();
				}
				return WIC_Util._wicImagingFactory;
			}
		}

		/// <summary>
		/// Same lazy creation for the Direct2D factory; the assignment inside the condition reads
		/// the field only once.
		/// </summary>
		public static D2D_Factory D2DFactory
		{
			get
			{
				D2D_Factory result;
				if ((result = WIC_Util._d2DFactory) == null)
				{
					result = (WIC_Util._d2DFactory = new D2D_Factory());
				}
				return result;
			}
		}

		private static WicImagingFactory InitWicImagingFactory()
		{
			return WIC_Util._wicImagingFactory ?? (WIC_Util._wicImagingFactory = new WicImagingFactory());
		}

		/// <summary>
		/// Each field is set to null after disposal, so a later read builds a fresh factory instead
		/// of returning a disposed one.
		/// </summary>
		public static void Cleanup()
		{
			if (WIC_Util._wicImagingFactory != null)
			{
				WIC_Util._wicImagingFactory.Dispose();
				WIC_Util._wicImagingFactory = null;
			}
			if (WIC_Util._d2DFactory != null)
			{
				WIC_Util._d2DFactory.Dispose();
				WIC_Util._d2DFactory = null;
			}
		}

		/// <summary>
		/// Returns one converted source per frame, skipping frames that yield null. It returns null
		/// if any call throws, so null means failure while an empty list means no usable frame. The
		/// returned sources are not disposed here, so the caller must dispose them.
		/// </summary>
		public static List<WicBitmapSource> LoadWicImageSource(ComStream comStream)
		{
			WIC_Util.Log(string.Format("LoadWicImageSource {0}", comStream));
			WicImagingFactory wicImagingFactory = WIC_Util.InitWicImagingFactory();
			WIC_Util.Log(string.Format("WicImagingFactory={0}", WIC_Util.WicImagingFactory));
			List<WicBitmapSource> result;
			try
			{
				using (WicBitmapDecoder wicBitmapDecoder = wicImagingFactory.CreateDecoderFromStream(comStream))
				{
					WIC_Util.Log(string.Format("decoder={0}", wicBitmapDecoder));
					List<WicBitmapSource> list = new List<WicBitmapSource>();
					for (uint num = 0U; num < wicBitmapDecoder.GetFrameCount(); num += 1U)
					{
						WicBitmapSource wicBitmapSource = WIC_Util.CreateWicImageSource(num, wicBitmapDecoder);
						if (wicBitmapSource != null)
						{
							list.Add(wicBitmapSource);
						}
					}
					result = list;
				}
			}
			catch (COMException ex)
			{
				WIC_Util.Log(string.Format("{0} : {1}", ex, ex.Message));
				result = null;
			}
			catch (Exception ex2)
			{
				WIC_Util.Log(string.Format("{0} : {1}", ex2, ex2.Message));
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Decodes only frame 0 of the file. Returns null if that frame cannot be converted or if
		/// any call throws.
		/// </summary>
		public static WicBitmapSource LoadWicImageSource(string fileName)
		{
			WicBitmapSource result;
			try
			{
				using (WicBitmapDecoder wicBitmapDecoder = WIC_Util.WicImagingFactory.CreateDecoderFromFilename(fileName))
				{
					result = WIC_Util.CreateWicImageSource(0U, wicBitmapDecoder);
				}
			}
			catch (COMException ex)
			{
				WIC_Util.Log(ex.ToString());
				result = null;
			}
			catch (Exception ex2)
			{
				WIC_Util.Log(ex2.ToString());
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns a format converter initialized from the chosen frame. The frame is disposed when
		/// the using block ends, but the converter is the caller's to dispose. Returns null for a
		/// null decoder, a null frame or any exception.
		/// </summary>
		public static WicBitmapSource CreateWicImageSource(uint nFrame, WicBitmapDecoder decoder)
		{
			WIC_Util.Log(string.Format("CreateWicImageSource(nFrame={0}, decoder={1})", nFrame, decoder));
			if (decoder == null)
			{
				return null;
			}
			WIC_Util.Log(string.Format("WicImagingFactory={0}", WIC_Util.WicImagingFactory));
			WicBitmapSource result;
			// Kept outside the try so that a converter whose Initialize throws is disposed below.
			WicFormatConverter wicFormatConverter = null;
			try
			{
				using (WicBitmapFrameDecode frame = decoder.GetFrame(nFrame))
				{
					if (frame == null)
					{
						return null;
					}
					wicFormatConverter = WIC_Util.WicImagingFactory.CreateFormatConverter();
					wicFormatConverter.Initialize(frame);
					result = wicFormatConverter;
				}
			}
			catch (COMException ex)
			{
				WIC_Util.Log(string.Format("{0} : {1}", ex, ex.Message));
				wicFormatConverter?.Dispose();
				result = null;
			}
			catch (Exception ex2)
			{
				WIC_Util.Log(string.Format("{0} : {1}", ex2, ex2.Message));
				wicFormatConverter?.Dispose();
				result = null;
			}
			return result;
		}

		public static D2D_RectF D2D_RectF_FromSize(float w_src, float h_src)
		{
			return new D2D_RectF(0f, 0f, w_src, h_src);
		}

		public static D2D_RectF FitToTargetRect_Center(D2D_Size srcSize, D2D_RectF targetRect)
		{
			return WIC_Util.FitToTargetRect_Center(srcSize.width, srcSize.height, targetRect);
		}

		public static D2D_RectF FitToTargetRect_Center(D2D_SizeF srcSize, D2D_RectF targetRect)
		{
			return WIC_Util.FitToTargetRect_Center(srcSize.width, srcSize.height, targetRect);
		}

		/// <summary>
		/// Keeps the source at natural size and centers it in a box of the target's width and
		/// height at origin (0,0); the target's own left and top are not added. Example: target
		/// 100x50 and source 40x20 give left 30, top 15, so the result is (30,15,70,35). A source
		/// larger than the target gets a negative left or top.
		/// </summary>
		public static D2D_RectF FitToTargetRect_Center(double w_src, double h_src, D2D_RectF targetRect)
		{
			Size size = new Size(targetRect.Width(), targetRect.Height());
			double left = (size.Width - w_src) / 2.0;
			double top = (size.Height - h_src) / 2.0;
			return new D2D_RectF((float)left, (float)top, (float)(left + w_src), (float)(top + h_src));
		}

		public static D2D_RectF FitToTargetRect_Uniform_Center(D2D_Size srcSize, D2D_RectF targetRect)
		{
			return WIC_Util.FitToTargetRect_Uniform_Center(srcSize.width, srcSize.height, targetRect);
		}

		public static D2D_RectF FitToTargetRect_Uniform_Center(D2D_SizeF srcSize, D2D_RectF targetRect)
		{
			return WIC_Util.FitToTargetRect_Uniform_Center(srcSize.width, srcSize.height, targetRect);
		}

		/// <summary>
		/// Scales the source to fit inside the target while keeping its aspect ratio, then centers
		/// it along the spare axis, again relative to (0,0).
		/// </summary>
		public static D2D_RectF FitToTargetRect_Uniform_Center(double w_src, double h_src, D2D_RectF targetRect)
		{
			Size size = new Size(targetRect.Width(), targetRect.Height());
			double left = 0.0;
			double top = 0.0;
			double width = 0.0;
			double height = 0.0;
			double srcRatio = w_src / h_src;
			double targetRatio = size.Width / size.Height;
			// A source with a smaller ratio than the target fills the height; otherwise, including
			// equal ratios, it fills the width. Example: source 200x100 (ratio 2) in target
			// 100x100 (ratio 1) gives width 100, height 50, top 25, so the result is
			// (0,25,100,75).
			if (srcRatio < targetRatio)
			{
				height = size.Height;
				width = w_src * height / h_src;
				left = (size.Width - width) / 2.0;
			}
			else
			{
				width = size.Width;
				height = width * h_src / w_src;
				top = (size.Height - height) / 2.0;
			}
			return new D2D_RectF((float)left, (float)top, (float)(left + width), (float)(top + height));
		}

		public static event Action<string> LogCallback;

		public static void Log(string log)
		{
			// The handler is copied to a local first, so one removed between the null check and
			// the call cannot cause a null invocation.
			Action<string> logCallback = WIC_Util.LogCallback;
			if (logCallback == null)
			{
				return;
			}
			logCallback(log);
		}

		private static WicImagingFactory _wicImagingFactory;

		private static D2D_Factory _d2DFactory;
	}
}
