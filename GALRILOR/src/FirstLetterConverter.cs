/*
 * Reduces a string to its first character, upper-cased with the current culture, so "apple" gives
 * "A". Null, empty or non-string values give an empty string, and ConvertBack throws, so the
 * converter only works one way.
 */
using System.Windows.Data;
using System;
using System.Globalization;

namespace SoltaRia.GALRILOR
{
	    public class FirstLetterConverter : IValueConverter
    {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;

            if (!string.IsNullOrEmpty(stringValue))
                 return stringValue.ToUpper()[0].ToString();

            return string.Empty;
        }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("This converter is for grouping only.");
        }
    }

}
