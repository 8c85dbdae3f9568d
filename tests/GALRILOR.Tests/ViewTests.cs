/*
 * Calls each group-key converter through IValueConverter with the invariant culture and no
 * parameter, checking one ordinary value and one empty value per converter.
 */
using System;
using System.Globalization;
using SoltaRia.GALRILOR;
using Xunit;

namespace GALRILOR.Tests
{
    // The group keys the book views sort into: year, first letter, file extension.
    public class ViewTests
    {
        private static object Convert(object converter, object value)
        {
            return ((System.Windows.Data.IValueConverter)converter).Convert(value, typeof(object), null, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ConvertersGiveTheGroupKeys()
        {
            // The year comes back as the string "1999" and DBNull gives a label. The first letter
            // is upper-cased, and only the text after the last dot counts, so a.b.lrf gives .lrf.
            Assert.Equal("1999", Convert(new DateYearConverter(), new DateTime(1999, 5, 1)));
            Assert.Equal("<No Date>", Convert(new DateYearConverter(), DBNull.Value));
            Assert.Equal("D", Convert(new FirstLetterConverter(), "dune"));
            Assert.Equal(string.Empty, Convert(new FirstLetterConverter(), ""));
            Assert.Equal(".lrf", Convert(new ExtensionConverter(), "books/a.b.lrf"));
            Assert.Equal("No Extension", Convert(new ExtensionConverter(), null));
        }
    }
}
