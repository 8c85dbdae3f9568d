/*
 * Maps a file name or path to its extension through Path.GetExtension, dot included, so "book.lrf"
 * gives ".lrf". A name without an extension gives an empty string, and only null or empty input
 * gives "No Extension". ConvertBack throws.
 */
using System.Windows.Data;
using System;
using System.Globalization;
using System.IO;

namespace SoltaRia.GALRILOR
{
	     public class ExtensionConverter : IValueConverter
    {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string stringValue = value as string;

            if (!string.IsNullOrEmpty(stringValue))
                 return Path.GetExtension(stringValue);

            return "No Extension";
        }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("This converter is for grouping only.");
        }
    }
}
