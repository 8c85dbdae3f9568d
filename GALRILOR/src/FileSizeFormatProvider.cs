using System;
using System.Globalization;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// Formats a byte count with "fs", as in string.Format(new FileSizeFormatProvider(), "{0:fs}", 1258291)
    /// giving "1.2 MB". Other formats and values are formatted as usual.
    /// </summary>
    public class FileSizeFormatProvider : IFormatProvider, ICustomFormatter
    {
        private static readonly string[] units = { "bytes", "KB", "MB", "GB", "TB" };

        public object GetFormat(Type formatType)
        {
            // Returning itself only for ICustomFormatter is what makes string.Format call Format.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Any format other than "fs", and any value that is null, a string or not convertible,
            // is formatted as if no provider were given.
            if (format != "fs" || arg == null || arg is string || !(arg is IConvertible))
            {
                IFormattable formattable = arg as IFormattable;
                return formattable != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(arg, CultureInfo.CurrentCulture);
            }
            decimal size = Convert.ToDecimal(arg, CultureInfo.CurrentCulture);
            int unit = 0;
            // 1258291 bytes becomes 1228.8 KB, then 1.2 MB. Past the last unit the value stays in
            // TB, as in "2048 TB".
            while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return string.Format(CultureInfo.CurrentCulture, "{0:0.#} {1}", size, units[unit]);
        }
    }
}
