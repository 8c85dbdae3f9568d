using System;

namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The check box of a book in the list, table and thumbnail views: true when the Book_Id is
    /// in App.MarkedBooks.
    /// </summary>
    public class IsMarkedConverter : System.Windows.Data.IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            int book_id;
            return value != null && int.TryParse(value.ToString(), out book_id) && App.MarkedBooks.Contains(book_id);
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
