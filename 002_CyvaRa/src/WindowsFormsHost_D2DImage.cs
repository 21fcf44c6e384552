/*
 * A WPF host for a Windows Forms Direct2D image control, driven by dependency properties. Setting
 * LocalFilePath or SourceStream loads an image into the child control and sets IsRenderingSuccess
 * from the outcome. Load errors reported by the child, and render failures it raises, are passed
 * on through D2DRenderingFailed, and its log lines are forwarded to LogCallback. The child is
 * created only in OnInitialized, so values set earlier are loaded there. Disposal resets the
 * properties and unhooks the child, and destruction of the window also triggers disposal.
 */
using SeldaRex;
using CyvaRa;
using CyvaRa.Enum;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms.Integration;

namespace CyvaRa
{
	public class WindowsFormsHost_D2DImage : WindowsFormsHost
	{
		protected virtual void WriteLog(string log)
		{
			// The handler is copied to a local so one removed between the check and the call
			// cannot cause a null invocation.
			Action<string> logCallback = LogCallback;
			if (logCallback == null)
			{
				return;
			}
			logCallback(log);
		}

		public event D2DRenderingFailedEventHandler D2DRenderingFailed;

		public event Action<string> LogCallback;

		public WindowsFormsHost_D2DImage()
		{
		}

		/// <summary>
		/// The finalizer passes false, so Cleanup and its property resets are skipped, but the
		/// child's events are still unhooked and base disposal still runs.
		/// </summary>
		~WindowsFormsHost_D2DImage()
		{
			Dispose(false);
		}

		/// <summary>
		/// Cleanup runs before the base dispose so that the child control is released and the bound
		/// properties are reset while the control is still attached; only when disposing, since the
		/// finalizer's thread may not touch the properties.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Cleanup();
			}
			// Unhooking before base disposal means no log or failure callback from the child
			// reaches this host once disposal has begun.
			if (D2DWinFormImage != null)
			{
				D2DWinFormImage.LogCallback -= D2DWinFormImage_LogCallback;
				D2DWinFormImage.ImageRenderFailed -= D2DWinFormImage_ImageRenderFailed;
			}
			base.Dispose(disposing);
			// The reference is cleared after base disposal, so later property callbacks find no
			// child and return early.
			if (D2DWinFormImage != null)
			{
				D2DWinFormImage = null;
			}
			if (disposing)
			{
				// After an explicit dispose, the finalizer no longer needs to run.
				GC.SuppressFinalize(this);
			}
		}

		public D2DWinFormImageControl D2DWinFormImage { get; private set; }

		/// <summary>
		/// Null before the child exists; otherwise the child's last error. The load methods read a
		/// null value here as success.
		/// </summary>
		public D2DWinFormImageControlErrorInfo ErrorInfo
		{
			get
			{
				return D2DWinFormImage?.ErrorInfo;
			}
		}

		public double Scale
		{
			get
			{
				return (double)GetValue(ScaleProperty);
			}
			set
			{
				SetValue(ScaleProperty, value);
			}
		}

		private static void DP_Scale_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			WindowsFormsHost_D2DImage windowsFormsHost_D2DImage = d as WindowsFormsHost_D2DImage;
			if (windowsFormsHost_D2DImage == null)
			{
				return;
			}
			windowsFormsHost_D2DImage.Scale_Changed(e);
		}

		/// <summary>
		/// Like CenterOffset_Y and Rotation, this property is registered without a change callback,
		/// so setting it runs no code in this class; only Cleanup resets it to 0.
		/// </summary>
		public double CenterOffset_X
		{
			get
			{
				return (double)GetValue(CenterOffset_XProperty);
			}
			set
			{
				SetValue(CenterOffset_XProperty, value);
			}
		}

		public double CenterOffset_Y
		{
			get
			{
				return (double)GetValue(CenterOffset_YProperty);
			}
			set
			{
				SetValue(CenterOffset_YProperty, value);
			}
		}

		public double Rotation
		{
			get
			{
				return (double)GetValue(RotationProperty);
			}
			set
			{
				SetValue(RotationProperty, value);
			}
		}

		/// <summary>
		/// Its default is true (see its registration), so it reads true before any load has run;
		/// Cleanup sets it to false.
		/// </summary>
		public bool IsRenderingSuccess
		{
			get
			{
				return (bool)GetValue(IsRenderingSuccessProperty);
			}
			set
			{
				SetValue(IsRenderingSuccessProperty, value);
			}
		}

		public string LocalFilePath
		{
			get
			{
				return (string)GetValue(LocalFilePathProperty);
			}
			set
			{
				SetValue(LocalFilePathProperty, value);
			}
		}

		private static void LocalFilePath_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			WindowsFormsHost_D2DImage windowsFormsHost_D2DImage = d as WindowsFormsHost_D2DImage;
			if (windowsFormsHost_D2DImage == null)
			{
				return;
			}
			windowsFormsHost_D2DImage.OnLocalFilePath_Changed(e.NewValue as string);
		}

		/// <summary>
		/// Typed as object, but only a ComStream loads. Any other value becomes null through the
		/// cast in SourceStream_Changed and is ignored.
		/// </summary>
		public object SourceStream
		{
			get
			{
				return GetValue(SourceStreamProperty);
			}
			set
			{
				SetValue(SourceStreamProperty, value);
			}
		}

		private static void SourceStream_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			WindowsFormsHost_D2DImage windowsFormsHost_D2DImage = d as WindowsFormsHost_D2DImage;
			if (windowsFormsHost_D2DImage == null)
			{
				return;
			}
			ComStream comStream = e.NewValue as ComStream;
			windowsFormsHost_D2DImage.SetImageSourceStream(comStream);
		}

		/// <summary>
		/// Setting SourceStream and LocalFilePath to null fires their change callbacks, which
		/// return early on null; IsRenderingSuccess is then set to false explicitly.
		/// </summary>
		protected virtual void Cleanup()
		{
			if (D2DWinFormImage != null)
			{
				D2DWinFormImage.Cleanup();
			}
			SourceStream = null;
			LocalFilePath = null;
			IsRenderingSuccess = false;
			Rotation = 0.0;
			CenterOffset_X = 0.0;
			CenterOffset_Y = 0.0;
			Scale = 0.0;
		}

		private void Scale_Changed(DependencyPropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// A null, empty or missing path leaves IsRenderingSuccess unchanged; any load error or
		/// exception sets it to false. A path set before the child control exists is loaded by
		/// OnInitialized.
		/// </summary>
		private void OnLocalFilePath_Changed(string localFilePath)
		{
			WriteLog("[] OnLocalFilePath_Changed(localFilePath=" + localFilePath + ")");
			if (string.IsNullOrEmpty(localFilePath) || D2DWinFormImage == null)
			{
				return;
			}
			// A missing file returns silently: no event is raised and IsRenderingSuccess is
			// unchanged.
			if (!File.Exists(localFilePath))
			{
				return;
			}
			try
			{
				D2DWinFormImage.LoadImageFromFile(localFilePath);
				// After a load, a null ErrorInfo on the child means success.
				if (D2DWinFormImage.ErrorInfo == null)
				{
					IsRenderingSuccess = true;
					return;
				}
				D2DRenderingFailedEventHandler d2DRenderingFailed = D2DRenderingFailed;
				if (d2DRenderingFailed != null)
				{
					d2DRenderingFailed(this, new D2DRenderingFailedEventArgs(D2DWinFormImage.ErrorInfo));
				}
			}
			catch (Exception ex)
			{
				WriteLog(string.Format("{0} : {1}", ex, ex.Message));
			}
			// Reached after a reported error and after an exception. Exceptions are only logged,
			// not raised through D2DRenderingFailed.
			IsRenderingSuccess = false;
		}

		private void SetImageSourceStream(ComStream comStream)
		{
			WriteLog(string.Format("[] SetImageSourceStream(comStream={0})", comStream));
			// Loading needs the child control created in OnInitialized, which loads a stream set
			// before it.
			if (comStream == null || D2DWinFormImage == null)
			{
				return;
			}
			try
			{
				WriteLog(string.Format("[Before] LoadImageFromComStream(comStream={0})", comStream));
				D2DWinFormImage.LoadImageFromComStream(comStream);
				WriteLog(string.Format("[After] LoadImageFromComStream(comStream={0})", comStream));
				// Same success test as for files: the child reports no error info after loading.
				if (D2DWinFormImage.ErrorInfo == null)
				{
					IsRenderingSuccess = true;
					WriteLog(string.Format("[Success] SetImageSourceStream(comStream={0})", comStream));
					return;
				}
				WriteLog(string.Format("[Failed] SetImageSourceStream(comStream={0}, D2DWinFormImage.ErrorInfo={1})", comStream, D2DWinFormImage.ErrorInfo));
				D2DRenderingFailedEventHandler d2DRenderingFailed = D2DRenderingFailed;
				if (d2DRenderingFailed != null)
				{
					d2DRenderingFailed(this, new D2DRenderingFailedEventArgs(D2DWinFormImage.ErrorInfo));
				}
			}
			catch (Exception ex)
			{
				WriteLog(string.Format("{0} : {1}", ex, ex.Message));
			}
			// Reached after a reported error or a logged exception; a null stream or missing child
			// returned earlier and leaves this value unchanged.
			IsRenderingSuccess = false;
		}

		/// <summary>
		/// The child control exists only from initialization on, so property callbacks that run
		/// earlier cannot reach it; the path or stream that they were given is loaded here.
		/// </summary>
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			// Events are hooked before the control becomes the Child, so nothing it logs or
			// reports is missed.
			D2DWinFormImage = new D2DWinFormImageControl();
			D2DWinFormImage.LogCallback += D2DWinFormImage_LogCallback;
			D2DWinFormImage.ImageRenderFailed += D2DWinFormImage_ImageRenderFailed;
			Child = D2DWinFormImage;
			// Both sources are tried, file first. If SourceStream holds a ComStream,
			// IsRenderingSuccess ends up reflecting the stream load.
			OnLocalFilePath_Changed(LocalFilePath);
			SetImageSourceStream(SourceStream as ComStream);
		}

		private void D2DWinFormImage_LogCallback(string obj)
		{
			WriteLog(obj);
		}

		/// <summary>
		/// A picture that loaded but could not be drawn is reported as a failed load is.
		/// </summary>
		private void D2DWinFormImage_ImageRenderFailed(D2DRenderingFailedEventArgs e)
		{
			// The log shows the child's current ErrorInfo, while the received arguments are
			// forwarded to handlers unchanged.
			WriteLog(string.Format("[Failed] Render(D2DWinFormImage.ErrorInfo={0})", D2DWinFormImage.ErrorInfo));
			IsRenderingSuccess = false;
			D2DRenderingFailedEventHandler d2DRenderingFailed = D2DRenderingFailed;
			if (d2DRenderingFailed != null)
			{
				d2DRenderingFailed(this, e);
			}
		}

		protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// The base handles the message first, and its result is returned unchanged after
			// OnDestroy has run for message 2.
			IntPtr result = base.WndProc(hwnd, msg, wParam, lParam, ref handled);
			if (msg == 2)
			{
				OnDestroy();
			}
			return result;
		}

		protected virtual void OnDestroy()
		{
			// Disposal is tied to the window's destruction, so the host is released even if no one
			// disposes it explicitly.
			base.Dispose();
		}

		public static readonly DependencyProperty ScaleProperty = DependencyProperty.Register("Scale", typeof(double), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(0.0, DP_Scale_Changed));

		public static readonly DependencyProperty CenterOffset_XProperty = DependencyProperty.Register("CenterOffset_X", typeof(double), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(0.0));

		public static readonly DependencyProperty CenterOffset_YProperty = DependencyProperty.Register("CenterOffset_Y", typeof(double), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(0.0));

		public static readonly DependencyProperty RotationProperty = DependencyProperty.Register("Rotation", typeof(double), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(0.0));

		public static readonly DependencyProperty IsRenderingSuccessProperty = DependencyProperty.Register("IsRenderingSuccess", typeof(bool), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(true));

		/// <summary>
		/// No default is given, so the path starts as null and the change callback does not load
		/// anything until a value is set.
		/// </summary>
		public static readonly DependencyProperty LocalFilePathProperty = DependencyProperty.Register("LocalFilePath", typeof(string), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(LocalFilePath_Changed));

		public static readonly DependencyProperty SourceStreamProperty = DependencyProperty.Register("SourceStream", typeof(object), typeof(WindowsFormsHost_D2DImage), new PropertyMetadata(null, SourceStream_Changed));
	}
}
