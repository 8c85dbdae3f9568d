/*
 * Converts a DateTime value to its year as text, so a DateTime in 2005 gives "2005"; any other
 * value, null included, gives "<No Date>". ConvertBack throws, so the converter only works one
 * way.
 */
using System.Windows.Data;
using System;
using System.Globalization;

namespace SoltaRia.GALRILOR
{
	     public class DateYearConverter : IValueConverter
    {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime? dtValue = value as DateTime?;
            
            if (dtValue!=null&&dtValue.HasValue)
                 return dtValue.Value.Year.ToString();

            return "<No Date>";
        }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("This converter is for grouping only.");
        }
    }
}
