/*
 * Base for one-way converters. Subclasses supply Convert, and ConvertBack always throws
 * NotSupportedException naming the concrete type.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BizTalk.Converter
{
  public abstract partial class NotSupportBackConverter : IValueConverter
  {
    public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

    /// <summary>
    /// These converters only convert forward.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // GetType gives the subclass, so a converter named XConverter reports "XConverter does not
      // convert back."
      throw new NotSupportedException($"{GetType().Name} does not convert back.");
    }
  }
}
