/*
 * Maps a bool to one of two values of T, and back.
 */
using System;
using System.Windows.Data;

namespace BizTalk.Converter
{
  public abstract partial class BooleanConverter<T> : IValueConverter
  {
    private T _trueValue;
    private T _falseValue;

    public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      // Anything other than the bool true, including null, gives the false value.
      return value is bool boolValue && boolValue ? _trueValue : _falseValue;
    }

    public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
    {
      // Only a value equal to the true value gives true; any other value, including null, gives
      // false.
      return value is T typedValue && System.Collections.Generic.EqualityComparer<T>.Default.Equals( typedValue, _trueValue );
    }
  }
}
