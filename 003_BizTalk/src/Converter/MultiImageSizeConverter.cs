using System;
using System.Windows.Data;
using BizTalk.Main.Message;

namespace BizTalk.Converter
{
  public partial class MultiImageSizeConverter : IValueConverter
  {
    /// <summary>
    /// Three readonly sizes for the default, two and three cases; fixed after construction.
    /// </summary>
    private readonly int _defaultSize;
    private readonly int _defaultTwoSize;
    private readonly int _defaultThreeSize;

    /// <summary>
    /// The size of each image of a message that holds the given number of images (a count or the
    /// collection itself): one image alone, two side by side, or three and more in a row.
    /// </summary>
    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      int count = value is int intValue ? intValue : value is System.Collections.ICollection collection ? collection.Count : 1;
      if ( count >= 3 )
        return _defaultThreeSize;
      if ( count == 2 )
        return _defaultTwoSize;
      return _defaultSize;
    }

    public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      throw new NotSupportedException( "An image size does not give back the number of images." );
    }
  }
}
