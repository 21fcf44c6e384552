using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BizTalk.Converter
{
  /// <summary>
  /// Shows a decoded bitmap, such as an emoticon's frame, as a WPF image; null for no bitmap.
  /// </summary>
  public class BitmapToImageSourceConverter : NotSupportBackConverter
  {
    public override object Convert( object value, Type targetType, object parameter, CultureInfo culture )
    {
      if ( !( value is System.Drawing.Bitmap bitmap ) )
        return null;

      BitmapData data = bitmap.LockBits( new System.Drawing.Rectangle( 0, 0, bitmap.Width, bitmap.Height ), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb );
      try
      {
        return BitmapSource.Create( data.Width, data.Height, 96, 96, PixelFormats.Pbgra32, null, data.Scan0, data.Stride * data.Height, data.Stride );
      }
      finally
      {
        bitmap.UnlockBits( data );
      }
    }
  }
}
